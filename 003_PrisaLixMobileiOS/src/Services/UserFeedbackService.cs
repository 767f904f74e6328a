using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Services;
using QualtricsSDK.iOS;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// Qualtrics side of in-app feedback surveys.
    /// </summary>
    public sealed class UserFeedbackService : BaseUserFeedbackService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void NativeSetCustomParameters(Dictionary<string, string> parameters)
        {
            QualtricsSDK.iOS.QualtricsSDK.SetCustomVariables(parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SurveyService_IsInitializedChanged(object sender, System.EventArgs e)
        {
            TrySurveyTracking(); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowForm_OnError(string formId, TargetingResultError externalError)
        {
            // InProgress is cleared on the main thread, since the error callback may arrive on
            // another thread.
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
            // Builds one targeting form per active form id, all sharing the same trigger list.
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
