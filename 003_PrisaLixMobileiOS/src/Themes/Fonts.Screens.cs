using UIKit;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// The text styles the payment and AutoPay screens name, at the sizes of Fonts, and the font
    /// names of the AutoPay screens.
    /// </summary>
    public static class FontsScreens
    {
        extension(Themes.Fonts)
        {
            public static UIFont SmallEmphasized => UIFont.FromName(Themes.FontFileNames.MarkProMedium, 12);

            public static UIFont Normal => UIFont.FromName(Themes.FontFileNames.MarkPro, 16);

            public static UIFont H => UIFont.FromName(Themes.FontFileNames.MarkProBold, 40);

            public static UIFont H4 => UIFont.FromName(Themes.FontFileNames.MarkProBold, 20);

            public static string MetropolisRegular => "Metropolis-Regular";

            public static string MetropolisMedium => "Metropolis-Medium";
        }
    }
}
