using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Resources;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The ViewModel corresponding to the SMS Disclaimer Page
    /// </summary>
    public sealed class SmsDisclaimerViewModel : CancelConfirmViewModel
    {
        #region Protected Properties

        /// <summary>
        /// Title and body both come from resources so they follow the device language.
        /// </summary>
        protected sealed override string TitleLocalizationResource => nameof(CommonResources.MFA_SMS_Disclaimer_Title);

        #endregion

        #region Public Properties

        /// <summary>
        /// Full text-message terms shown on the page, read from resources each time it is
        /// requested.
        /// </summary>
        public string BodyCopy => CommonResources.MFA_SMS_Disclaimer_Body;

        /// <summary>
        /// The named style of the modal (a style name the screen knows).
        /// </summary>
        public string ModalStyle => "Base";

        /// <summary>
        /// Agreeing to the terms goes on to sending the code; cancelling leaves the phone unenrolled.
        /// </summary>
        public sealed override string ConfirmButtonText => Constants.TextConstants.ButtonText_AgreeToTerms;

        public sealed override string CancelButtonText => Constants.TextConstants.ButtonText_Cancel;

        #endregion

        #region Public Methods

        /// <summary>
        /// Records a page view whenever the terms page is shown.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(Resources.AnalyticsConstants.Pages.PAGE_VIEW_SMS_DISCLAIMER);
        }

        #endregion
    }
}
