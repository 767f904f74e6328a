using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Builds the small notices the payment-method rows show.
    /// </summary>
    public static class ConstraintConstructor
    {
        /// <summary>
        /// The notice over a debit card that is not yet authorized: red text, padded.
        /// </summary>
        public static PaddedLabel CreateDebitAuthorizedLabel()
        {
            return new PaddedLabel("DebitAuthorizedValidationLabel")
            {
                Text = "This debit card is not authorized yet.",
                TextColor = UIColor.Red,
                Font = UIFont.SystemFontOfSize(13),
                SidesPadding = 16,
                TopBottomPadding = 4
            };
        }
    }
}
