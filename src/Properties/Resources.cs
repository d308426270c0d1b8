// 程序图片资源：原图缺失，每项都是 Resources\blank.png 占位图
using System.Drawing;
using System.Resources;

namespace ZalteTro.Properties
{
    /// <summary>
    /// Gives typed access to the images in the assembly's ZalteTro.Properties.Resources resources.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created once and shared by every property.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("ZalteTro.Properties.Resources", typeof(Resources).Assembly);
        /// <summary>
        /// Each property read runs a new lookup. A value that is not a Bitmap makes the cast throw.
        /// </summary>
        private static Bitmap Get(string name) => (Bitmap)resourceMan.GetObject(name);
        internal static Bitmap views_1 => Get("views_1");
        internal static Bitmap views_2 => Get("views_2");
        internal static Bitmap views_3 => Get("views_3");
        internal static Bitmap views_4 => Get("views_4");
        internal static Bitmap views_intro => Get("views_intro");
        internal static Bitmap views_locking => Get("views_locking");
        internal static Bitmap views_system => Get("views_system");
        internal static Bitmap topbarbg => Get("topbarbg");
        internal static Bitmap win_sub_close => Get("win_sub_close");
        internal static Bitmap win_sub_close1 => Get("win_sub_close1");
        internal static Bitmap win_sub_max => Get("win_sub_max");
        internal static Bitmap win_sub_max1 => Get("win_sub_max1");
        internal static Bitmap win_sub_min => Get("win_sub_min");
        internal static Bitmap win_sub_min1 => Get("win_sub_min1");
        internal static Bitmap win_sub_maxmize => Get("win_sub_maxmize");
        internal static Bitmap win_sub_maxmize1 => Get("win_sub_maxmize1");
    }
}
