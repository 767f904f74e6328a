using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    /// <summary>
    /// Fonts of the payment screens' summaries, fields and buttons.
    /// </summary>
    public static class Fonts
    {
        public static readonly UIFont SummaryLargeBlackText = UIFont.BoldSystemFontOfSize(22);
        public static readonly UIFont SummaryMedicumBlackText = UIFont.SystemFontOfSize(18);
        public static readonly UIFont DetailsRegularBlackText = UIFont.SystemFontOfSize(16);
        public static readonly UIFont InputBlackText = UIFont.BoldSystemFontOfSize(16);
        public static readonly UIFont InputText = UIFont.SystemFontOfSize(16);
        public static readonly UIFont ButtonText = UIFont.BoldSystemFontOfSize(16);
        public static readonly UIFont ContentHelpLinkText = UIFont.BoldSystemFontOfSize(16);
        public static readonly UIFont ContentValueText = UIFont.SystemFontOfSize(14);
    }

    /// <summary>
    /// Image names of the payment screens.
    /// </summary>
    public static class GMImages
    {
        public const string ImgEdit = "icons/edit";
    }

    /// <summary>
    /// Texts of the payment screens.
    /// </summary>
    public static class GMResource
    {
        public const string AccountInfo = "Account Info";
    }

    /// <summary>
    /// The rows an account info view can show.
    /// </summary>
    public static class AccountInfoKeys
    {
        public const string AccountNumber = "AccountNumber";
        public const string State = "State";
        public const string CoBorrowers = "CoBorrowers";
    }

    /// <summary>
    /// Date formats of the payment screens.
    /// </summary>
    public static class DMConstants
    {
        public static class DateFormats
        {
            /// <summary>
            /// Month, day and year joined by dashes, e.g. 03-07-2026.
            /// </summary>
            public const string MMmDDmYYYY = "MM-dd-yyyy";
        }
    }
}
