using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Sizes scaled to the screen: the design is drawn for a 375-point-wide iPhone.
    /// </summary>
    public static class ScalingHelper
    {
        const double _designWidth = 375;

        /// <summary>
        /// The gap used between stacked sections on small iPhones.
        /// </summary>
        public static nfloat IPhoneSmall => (nfloat)ScaleForIPhone(8);

        public static double ScaleForIPhone(double size)
        {
            return size * UIScreen.MainScreen.Bounds.Width / _designWidth;
        }
    }
}
