using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class AccountInfoView
    {
        /// <summary>
        /// The account number line, which shows the shortened number where one is bound.
        /// </summary>
        public UILabel ShortAccountNumberLabel => AccountNumberLabel;
    }
}
