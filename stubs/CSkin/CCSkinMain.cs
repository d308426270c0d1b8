// CSkin 的替身（CSkin 无处可取）：无边框窗体，标题栏右侧画最小化、最大化/还原、关闭按钮并响应点击
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    public enum TitleType { None, EffectTitle }

    public class CCSkinMain : Form
    {
        /// <summary>
        /// These border, shadow, radius and effect settings change nothing in this stub, where
        /// CSkin draws border and shadow from them.
        /// </summary>
        public Color BorderColor, EffectBack, InnerBorderColor, ShadowColor;
        public Rectangle BorderRectangle, ShadowRectangle;
        public int CaptionHeight = 24, EffectWidth, Radius, ShadowWidth;
        /// <summary>
        /// Only the Norml images are ever painted; the Mouse and Down images are kept but unused
        /// here, whereas CSkin switches to them on hover and press.
        /// </summary>
        public Image CloseDownBack, CloseMouseBack, CloseNormlBack, MaxDownBack, MaxMouseBack, MaxNormlBack,
            MiniDownBack, MiniMouseBack, MiniNormlBack, RestoreDownBack, RestoreMouseBack, RestoreNormlBack;
        public TitleType EffectCaption;
        public RoundStyle RoundStyle;
        public bool ShowBorder, ShowDrawIcon;
        public Point TitleOffset;

        public CCSkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        // 从右到左：关闭、最大化/还原、最小化
        private Image[] CaptionImages() => new[] { CloseNormlBack, WindowState == FormWindowState.Maximized ? RestoreNormlBack : MaxNormlBack, MiniNormlBack };

        private Rectangle[] CaptionButtons()
        {
            Image[] images = CaptionImages();
            Rectangle[] rects = new Rectangle[3];
            int right = ClientSize.Width;
            for (int i = 0; i < 3; i++)
            {
                Size size = images[i] == null ? new Size(CaptionHeight, CaptionHeight) : images[i].Size;
                right -= size.Width;
                rects[i] = new Rectangle(right, 0, size.Width, size.Height);
            }
            return rects;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(8 + TitleOffset.X, (CaptionHeight - Font.Height) / 2 + TitleOffset.Y), ForeColor);
            Rectangle[] rects = CaptionButtons();
            Image[] images = CaptionImages();
            for (int i = 0; i < 3; i++)
            {
                if (images[i] != null) e.Graphics.DrawImage(images[i], rects[i]);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Rectangle[] rects = CaptionButtons();
            if (rects[0].Contains(e.Location)) Close();
            else if (rects[1].Contains(e.Location)) WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else if (rects[2].Contains(e.Location)) WindowState = FormWindowState.Minimized;
        }
    }
}
