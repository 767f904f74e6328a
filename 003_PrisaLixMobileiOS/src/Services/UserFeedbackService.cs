/*
 * Runs user feedback surveys through the platform SurveyService. Initialize subscribes to the
 * service's completion before starting it, and the completion is relayed to the base with the
 * service's initialized state. Showing a form marks a survey as in progress, and an error clears
 * that flag on the main thread. Other calls pass to the survey service or straight to the survey
 * SDK.
 */
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.Services;
using QualtricsSDK.iOS;

namespace PrisaLix.Mobile.iOS.Services
{
    public sealed class UserFeedbackService : BaseUserFeedbackService
    {
        private readonly SurveyService SurveyService;

        private bool InProgress;

        public UserFeedbackService(IMvxLogProvider logProvider,
            IAnalyticsService analyticsService,
            IAccountMediator accountMediator,
            IAppSettingsService appSettingsService,
            ICurrentViewModelPresenter currentViewModelPresenter,
            ISurveyService<TargetingResultError> surveyService)
            : base(logProvider, analyticsService, accountMediator, appSettingsService, currentViewModelPresenter)
        {
            // The injected service must be this platform's SurveyService; any other implementation
            // makes the cast throw.
            SurveyService = (SurveyService)surveyService;
        }

        /// <summary>
        /// Surveys can be shown once the survey SDK has reported its forms.
        /// </summary>
        public override sealed Task Initialize(long? profileID, string emailAddress, Action onComplete)
        {
            // The base keeps the callback to run when initialization completes.
            InitializeCompleted = onComplete;
            // Subscribing before Initialize starts means a quick completion is still caught; the
            // first subscription also hooks the SDK event.
            SurveyService.InitializationCompleted += SurveyService_IsInitializedChanged;
            return SurveyService.Initialize(profileID, emailAddress);
        }

        protected override sealed Task ShowForm(string formId)
        {
            InProgress = true;
            // No success callback is passed, and a failed targeting reaches ShowForm_OnError
            // together with the form id.
            return SurveyService.ShowForm(formId, null, error => ShowForm_OnError(formId, error));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void NativeSetCustomParameters(Dictionary<string, string> parameters)
        {
            QualtricsSDK.iOS.QualtricsSDK.SetCustomVariables(parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SurveyService_IsInitializedChanged(object sender, System.EventArgs e)
        {
            // When raised from the SDK callback, ActiveForms is already set, so this passes true.
            OnInitializationCompleted(SurveyService.IsInitialized);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowForm_OnError(string formId, TargetingResultError externalError)
        {
            // InProgress is cleared on the main thread, after this call returns.
            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
            {
                InProgress = false;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void StartTimer()
        {
            // Trigger using time
            // Fire if a user has been in the app for more that 20sec
            var timeTrigger = TargetingBuilder.AfterIdleInterval(20);

            // Create a list of all criteria that a form must meet to fire
            var triggerCriteria = new List<TargetingCriteria>() { timeTrigger };

            // Create a list of email sample rules to determine which form will fire if multiple forms are valid.
            var targetingForms = new List<TargetingForm>();
            // ActiveForms is null until the survey service has initialized, so this loop requires
            // that to have happened first.
            foreach (var formId in SurveyService.ActiveForms)
            {
                targetingForms.Add(new TargetingForm(formId, triggerCriteria));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void ResetPageViews()
        {
            SurveyService.ResetPageVisitCounter();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void TrackPageVisit(string pageId)
        {
            SurveyService.TrackPageVisit(pageId);
        }
    }
    
}
