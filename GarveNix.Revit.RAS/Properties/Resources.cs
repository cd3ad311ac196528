using System.Drawing;

namespace GarveNix.Revit.RAS.Properties
{
    /// <summary>
    /// The menu's images: blank 16×16 placeholders until the icons are drawn.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap icon_16x16_Help => new Bitmap(16, 16);

        internal static Bitmap icon_16x16_about1 => new Bitmap(16, 16);
    }
}
