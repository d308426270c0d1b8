// CSkin 的替身：皮肤属性只保存，绘制交给 ToolStrip
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinClass
{
    public enum RoundStyle { None, All }
}

namespace CCWin.SkinControl
{
    public class SkinToolStrip : ToolStrip
    {
        public Color Arrow, Back, Base, BaseFore, BaseForeAnamorphosisColor, BaseHoverFore, BaseItemBorder, BaseItemHover,
            BaseItemPressed, BaseItemSplitter, DropDownImageSeparator, Fore, HoverFore, ItemBorder, ItemHover, ItemPressed, TitleColor;
        public int BackRadius, BaseForeAnamorphosisBorder, BaseItemRadius, ItemRadius, TitleRadius;
        public bool BaseForeAnamorphosis, BaseItemAnamorphosis, BaseItemBorderShow, ItemAnamorphosis, ItemBorderShow, SkinAllColor, TitleAnamorphosis;
        public Rectangle BackRectangle;
        public Point BaseForeOffset;
        public Image BaseItemDown, BaseItemMouse, BaseItemNorml;
        public RoundStyle BaseItemRadiusStyle, ItemRadiusStyle, RadiusStyle, TitleRadiusStyle;
        public TabControl BindTabControl;
    }

    /// <summary>
    /// The context menu's skin fields likewise change nothing; rendering stays with
    /// ContextMenuStrip.
    /// </summary>
    public class SkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow, Back, Base, DropDownImageSeparator, Fore, HoverFore, ItemBorder, ItemHover, ItemPressed, ItemSplitter, TitleColor;
        public int BackRadius, ItemRadius, TitleRadius;
        public bool ItemAnamorphosis, ItemBorderShow, SkinAllColor, TitleAnamorphosis;
        public RoundStyle ItemRadiusStyle, RadiusStyle, TitleRadiusStyle;
    }
}
