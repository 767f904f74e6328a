using UIKit;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// The fonts the dashboard and onboarding cells use, and the range a label's font may be
    /// scaled within to fit (the largest is the card's name size).
    /// </summary>
    public sealed partial class Application
    {
        public static readonly nfloat MinFontSize = 10;

        public static readonly nfloat MaxFontSize = 17;

        public static class Font
        {
            public static UIFont RobotoMedium => UIFont.FromName("Roboto-Medium", 15);

            public static UIFont RobotoLight => UIFont.FromName("Roboto-Light", 15);
        }
    }
}
