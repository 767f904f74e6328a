using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Events;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Utils;
using MvvmCross;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Shows feedback surveys whose form ids come from the current session's survey configuration.
    /// </summary>
    public abstract class BaseUserFeedbackService : IUserFeedbackService
    {
        readonly IAccountMediator _accountMediator;
        readonly IAnalyticsService _analyticsService;
        readonly IAppSettingsService _appSettingsService;
        readonly ICurrentViewModelPresenter _currentViewModelPresenter;

        protected readonly IMvxLog Log;

        protected Action InitializeCompleted;

        bool _canDisplaySurveys;

        public event UserFeedbackStatusChangedEventHandler CanDisplaySurveysChanged;

        IDeviceHelper _deviceHelper;

        public abstract Task Initialize(long? profileID, string emailAddress, Action onComplete);

        /// <summary>
        /// Start always-on timer.
        /// </summary>
        public abstract void StartTimer();

        
        public abstract void ResetPageViews();

        protected abstract Task ShowForm(string formId);

        protected abstract void TrackPageVisit(string pageId);

        protected abstract void NativeSetCustomParameters(Dictionary<string, string> parameters);        

        /// <summary>
        /// These are null when the session has no survey configuration, and that null reaches
        /// ShowForm unchanged.
        /// </summary>
        protected string AlwaysOnFormID => SessionStore.Current.SurveyConfigurationData?.AlwaysOnFormId;
        protected string VocFormID => SessionStore.Current.SurveyConfigurationData?.VocFormId;
        protected string AppReviewID => SessionStore.Current.SurveyConfigurationData?.AppRatingFormId;

        public bool CanDisplaySurveys
        {
            get => _canDisplaySurveys;
            // Raises CanDisplaySurveysChanged only on a real change, so setting the same value
            // twice notifies once.
            protected set
            {
                if (_canDisplaySurveys == value) return;

                _canDisplaySurveys = value;
                CanDisplaySurveysChanged?.Invoke(_canDisplaySurveys);
            }
        }

        /// <summary>
        /// Resolved lazily from the container on first use rather than injected, so the helper only
        /// has to be registered by the time it is first read.
        /// </summary>
        protected IDeviceHelper DeviceHelper => _deviceHelper ?? (_deviceHelper = Mvx.IoCProvider.Resolve<IDeviceHelper>());

        protected BaseUserFeedbackService(IMvxLogProvider logProvider,
            IAnalyticsService analyticsService,
            IAccountMediator accountMediator,
            IAppSettingsService appSettingsService,
            ICurrentViewModelPresenter currentViewModelPresenter
            )
        {
            Log = logProvider.GetLogFor<BaseUserFeedbackService>();
            _analyticsService = analyticsService;
            _accountMediator = accountMediator;
            _appSettingsService = appSettingsService;
            _currentViewModelPresenter = currentViewModelPresenter;
        }

        /// <summary>
        /// The session's survey forms are the brand's, as the app's settings name them.
        /// </summary>
        protected void OnInitializationCompleted(bool success)
        {
            var formIds = _appSettingsService.AppSettings?.Qualtrics?.FormIds;
            SessionStore.Current.SurveyConfigurationData = new SurveyConfigurationData { AlwaysOnFormId = formIds?.AlwaysOn, VocFormId = formIds?.Voc, AppRatingFormId = formIds?.AppReview };
            CanDisplaySurveys = success;
            InitializeCompleted?.Invoke();
        }

        /// <summary>
        /// Counts a visit of the page for the voice-of-customer survey.
        /// </summary>
        public Task CheckVocAsync(string pageId)
        {
            TrackPageVisit(pageId);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Set up custom parameters.
        /// These can be used in dynamic user targeting.
        /// 
        /// WARNING: The name of the parameter cannot exceed 20 characters. Do not use the following names
        /// (these are formatted a certain way and can cause issues with targeting due to name or format):
        /// Application, ApplicationBundleIdentifier, CloseDelayInSeconds, ContinueButton, CustomerId,
        /// Debug, DismissDelayInSeconds, Focusable, HasBeenShown, Layout, Loading, LoadingDelayInSeconds,
        /// NoticeDuration, UniqueViewID, Ignore, IgnoreBorder, FormId, FormAcceptedDate, ContactId, RecurId,
        /// FirstResponseDate, LatestResponseDate, Language, ExternalReference, Status, UniquePageView,
        /// AppVersion, AppBuild, OSInfo
        /// </summary>
        private void SetCustomParameters()
        {
            // Without login info an empty dictionary is still passed on, so the native side always
            // receives a call.
            var parameters = new Dictionary<string, string>();
            var loginInfo = _accountMediator.GetCurrentLoginInfo();
            if (loginInfo != null)
            {
                parameters.Add("AppDirectLoginType", loginInfo.LoginType.ToString());
                parameters.Add("AppDirectLocationType", loginInfo.LocationType.Name);
                parameters.Add("AppDirectPostLoginScreen", loginInfo.PostLoginScreen.ToString());
            }
            NativeSetCustomParameters(parameters);
        }

        /// <summary>
        /// The event is logged and parameters are set before the form is requested, so targeting
        /// sees current values. The returned task is discarded, so failures in ShowForm are not
        /// observed here.
        /// </summary>
        private void DisplaySurvey(string formID)
        {
            _analyticsService.LogEvent("CustomerFeedbackSurveyDisplayed");
            SetCustomParameters();
            _ = ShowForm(formID);
        }

        public void DisplayAlwaysOnSurvey()
        {
            DisplaySurvey(AlwaysOnFormID);
        }

        public void DisplayVocSurvey()
        {
            DisplaySurvey(VocFormID);
        }

        public void DisplayAppReview()
        {
            DisplaySurvey(AppReviewID);
        }

        /// <summary>
        /// A failure haptic.
        /// </summary>
        public void ProvideErrorFeedback()
        {
            Mvx.IoCProvider.Resolve<Interfaces.IHapticEngine>().Response(Enums.HapticResponse.FailureNotification);
        }
    }
}
