using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    /// <summary>
    /// Text colours of the dashboard cards, drawn over their background images.
    /// </summary>
    public static class Colors
    {
        public static readonly UIColor White = UIColor.White;
        public static readonly UIColor Black = UIColor.Black;
        public static readonly UIColor Gold = UIColor.FromRGB(0xC9, 0x9A, 0x1C);

        public static class Input
        {
            public static readonly UIColor PlaceholderText = UIColor.FromRGB(0xA3, 0xA3, 0xA3);
        }
    }
}
