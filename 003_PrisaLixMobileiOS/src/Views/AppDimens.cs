using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The dimensions of the screens laid out with the layout builder (GetCurrentCenter), in points.
    /// </summary>
    public static class AppDimens
    {
        public static readonly nfloat InterControlSpacing = 16;
        public static readonly nfloat SmallParagraphSpacing = 8;
        public static readonly nfloat MediumParagraphSpacing = 16;
        public static readonly nfloat LargeParagraphSpacing = 24;
        public static readonly nfloat HeaderLabelMargins = 24;
        public static readonly nfloat RewardsCtaMargins = 24;
        public static readonly nfloat EqualSideMargin = 16;
        public static readonly UIEdgeInsets ScreenEdgeMargins = new UIEdgeInsets(16, 16, 16, 16);

        public static readonly nfloat FontSizeMedium = 18;
        public static readonly nfloat FontSizeMediumNormal = 16;
        public static readonly nfloat DefaultHeaderFontSize = 20;

        public static readonly nfloat AccountInfoMinimumHeight = 72;
        public static readonly nfloat StackViewMinimumheight = 48;
        public static readonly nfloat TabBarMinimumHeight = 48;
        public static readonly nfloat WarningIconWidth = 50;
        public static readonly nfloat RadioButtonTopMargin = 8;
        public static readonly nfloat LargeDividerHeight = 8;
        public static readonly nfloat DividerViewHeight = 1;
        public static readonly nfloat DividerViewTopMargin = 16;
        public static readonly nfloat DividerViewLeftRightMargin = 16;
    }

    /// <summary>
    /// Colours of the content of the screens laid out with the layout builder.
    /// </summary>
    public static class AppColors
    {
        public static readonly UIColor DividerColor = UIColor.FromRGB(0xE1, 0xE3, 0xE6);
        public static readonly UIColor OnContentBackgroundTextColor = UIColor.FromRGB(0x48, 0x48, 0x48);
    }

    /// <summary>
    /// Colours shared by the secondary content (the account dropdown).
    /// </summary>
    public static class CommonColors
    {
        public static readonly UIColor SecondaryContentBackgroundColor = UIColor.FromRGB(0xF7, 0xF7, 0xF7);
        public static readonly UIColor SecondaryContentBorderColor = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
    }

    /// <summary>
    /// Colours of the AutoPay and contact-info screens.
    /// </summary>
    public static class Colors
    {
        public static readonly UIColor kUIColorBrandGreen = UIColor.FromRGB(0x5E, 0xB0, 0x54);
        public static readonly UIColor kUIColorBorderColor = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        public static readonly UIColor kUIColorBorderColor1Pattern = UIColor.FromRGB(0xD9, 0xD9, 0xD9);
        public static readonly UIColor kUIColorBorderColorPatternAlpha = UIColor.FromRGBA(0xCF, 0xCF, 0xCF, 0x80);
        public static readonly UIColor kUIColorFormFieldPlaceHolder = UIColor.FromRGB(0xA3, 0xA3, 0xA3);
        public static readonly UIColor kUIColorFormFieldTextFilledPattern = UIColor.FromRGB(0x33, 0x33, 0x33);
        public static readonly UIColor kUIColorGrayscale98Percent = UIColor.FromRGB(0xFA, 0xFA, 0xFA);
        public static readonly UIColor kUIColorCustomDarkTextColor = UIColor.FromRGB(0x1A, 0x19, 0x19);
        public static readonly UIColor kUIColorSubHeaderTextColor = UIColor.FromRGB(0x66, 0x66, 0x66);

        /// <summary>
        /// The bar colour of the progress bars made after it is set.
        /// </summary>
        public static UIColor ProgressBarBackgroundColor { get; set; } = kUIColorBrandGreen;
    }
}
