using PrisaLix.Mobile.Api.Models.Response;
using System.ComponentModel;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// ZalvaVexCtaModel class contatining all the fields need for CTA data binding
    /// </summary>
    public sealed partial class ZalvaVexCtaModel : BaseNotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// These fields are fixed at construction, so the CTA's display type never changes for this
        /// instance.
        /// </summary>
        private readonly Account _account;
        private readonly ZalvaVexCtaDisplayType _ctaDisplayType;
        private readonly ZalvaVexResponse _zalvaVexInfo;
        /// <summary>
        /// The services are resolved lazily from the service locator, so building the model needs
        /// no container.
        /// </summary>
        private IAnalyticsService _analyticsService;
        private IMvxNavigationService _navigationService;
        private readonly IMvxAsyncCommand _goToRewardsCommand;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ZalvaVexCtaModel"/> class.
        /// </summary>
        /// <param name="zalvaVexInfo">The zalvavex information.</param>
        /// <param name="account">The account.</param>
        /// <param name="ctaDisplayType">Type of the cta display.</param>
        public ZalvaVexCtaModel(ZalvaVexResponse zalvaVexInfo, Account account, ZalvaVexCtaDisplayType ctaDisplayType)
        {
            _account = account;
            _ctaDisplayType = ctaDisplayType;
            _zalvaVexInfo = zalvaVexInfo;
            // The command is created once and the same instance is handed to every binding.
            _goToRewardsCommand = new MvxAsyncCommand(OpenZalvaVex);
        }

        #endregion

        #region Getters

        /// <summary>
        /// Resolved on first use from the service locator.
        /// </summary>
        private IAnalyticsService AnalyticsService => _analyticsService ?? (_analyticsService = GalrotecServiceLocator.Locator.Resolve<IAnalyticsService>());

        private IMvxNavigationService NavigationService => _navigationService ?? (_navigationService = GalrotecServiceLocator.Locator.Resolve<IMvxNavigationService>());

        #endregion

        #region Properties

        /// <summary>
        /// Is the zalvavex CTA visible and should it be shown
        /// </summary>
        /// <value>
        ///   <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        public bool Visible => _zalvaVexInfo.ShouldShowCtaType(_account);

        /// <summary>
        /// Display title for the prompt
        /// </summary>
        /// <value>
        /// The title text.
        /// </value>
        public string TitleText => _zalvaVexInfo.GetUserLoginResponseOrDefault()?.AheadDescriptionEvaluated?.EscapeMARKdownParse();

        /// <summary>
        /// Button Text display on CTA
        /// </summary>
        /// <value>
        /// The button text.
        /// </value>
        public string ButtonText => _zalvaVexInfo.GetUserLoginResponseOrDefault()?.EvaluatedCtaVanityLabel?.EscapeMARKdownParse();

        /// <summary>
        /// What to use for the Element ID for TeaLeaf to record the event
        /// </summary>
        /// <value>
        /// The element identifier.
        /// </value>
        public string CtaElementId => _ctaDisplayType == ZalvaVexCtaDisplayType.Banner ? CtaConstants.BannerElementID : CtaConstants.ButtonElementID;

        /// <summary>
        /// What text to show within the caption of the CTA dispaly
        /// </summary>
        /// <value>
        /// The caption text.
        /// </value>
        public string CaptionText => _zalvaVexInfo.GetUserLoginResponseOrDefault()?.VanityDescriptionEvaluated?.EscapeMARKdownParse();

        /// <summary>
        /// Bound command to be run on press of the button
        /// </summary>
        /// <value>
        /// The go to rewards command.
        /// </value>
        public IMvxAsyncCommand GoToRewardsCommand => _goToRewardsCommand;

        /// <summary>
        /// Gets a value indicating whether [show button cta].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show button cta]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowButtonCta => _ctaDisplayType == ZalvaVexCtaDisplayType.Button;

        /// <summary>
        /// Gets a value indicating whether [show button with balance cta].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show button with balance cta]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowButtonWithBalanceCta => _ctaDisplayType == ZalvaVexCtaDisplayType.ButtonWithBalance;

        #endregion

        #region Functions

        /// <summary>
        /// Tracks the analytics.
        /// </summary>
        private void TrackAnalytics()
        {
            // The scenario type is the Description attribute of the display type, for example the
            // banner element ID for Banner.
            var scenarioType = _ctaDisplayType.GetDescription();

            // This reads the login response with a null check, like the title and
            // button properties above.
            AnalyticsService.LogEvent(new AnalyticsEvent(AnalyticsEventNames.ZalvaVexCtaImpression, SectionTitles.Home, SectionTitles.HomeBanner, _zalvaVexInfo.GetUserLoginResponseOrDefault()?.EvaluatedCtaVanityLabel).Add(CustomParameters.ScenarioType, scenarioType), AnalyticType.All);

            // The same impression is sent to both analytics pipelines, with the scenario type and
            // no products.
            AdobeAnalyticsService.TrackEvent(Api.Models.Response.AnalyticsEvent.Create(AdobeAnalyticsEvents.ZalvaVexCtaImpression)
                .WithVariable(AdobeAnalyticsVariables.ZalvaVexCtaDisplayed, scenarioType)
                .ClearProducts());
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// What type of CTA to display to the user
        /// </summary>
        public enum ZalvaVexCtaDisplayType
        {
            /// <summary>
            /// Button Display Type
            /// </summary>
            [Description(CtaConstants.ButtonElementID)]
            Button = 0,

            /// <summary>
            /// Button with balance Display Type
            /// </summary>
            [Description(CtaConstants.ButtonWithBalanceElementID)]
            ButtonWithBalance = 1, 

            /// <summary>
            /// Banner Display type
            /// </summary>
            [Description(CtaConstants.BannerElementID)]
            Banner = 2
        }

        #endregion

    }
}
