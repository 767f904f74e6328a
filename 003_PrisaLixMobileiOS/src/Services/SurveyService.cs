/*
 * Wraps the survey SDK behind the shared survey service. Initialize adds the user to the directory
 * and then starts the project. The SDK's completion callback fills ActiveForms, and setting
 * IsInitialized then raises InitializationCompleted to subscribers; the SDK event is hooked only
 * while someone listens. ShowForm evaluates a form's targeting and shows the form only if it
 * passes, reporting through callbacks and a task. The remaining members pass straight through to
 * the SDK.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Foundation;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using MvvmCross.Logging;
using QualtricsSDK.iOS;
using UIKit;

namespace PrisaLix.Mobile.iOS.Services
{
    //needs to be an actively used type
    // ReSharper disable once UnusedType.Global
    public sealed class SurveyService : BaseSurveyService<TargetingResultError>
    {
        /// <summary>
        /// Holds this service's own subscribers; the SDK's event is attached only while this is
        /// non-null.
        /// </summary>
        EventHandler initializationCompleted;

        /// <summary>
        /// The ids of the forms the project reported when it was initialized; null until then.
        /// </summary>
        public List<string> ActiveForms { get; private set; }

        public SurveyService(IQualtricsMediator qualtricsMediator, IAppSettingsService appSettingsService, IMvxLogProvider logProvider)
            : base(qualtricsMediator, appSettingsService, logProvider)
        {
        }

        /// <summary>
        /// The getter follows ActiveForms, so setting true does not change the state. Setting true
        /// only raises InitializationCompleted, and setting false does nothing.
        /// </summary>
        public override sealed bool IsInitialized { get => ActiveForms != null; [MethodImpl(MethodImplOptions.NoInlining)] set { if (value == true) { initializationCompleted?.Invoke(this, EventArgs.Empty); } } }

        public override sealed event EventHandler InitializationCompleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // The first subscriber hooks the SDK event, and later subscribers share that
                // single hook.
                if (initializationCompleted == null)
                {
                    QualtricsSDK.iOS.QualtricsSDK.InitializationCompleted += InitializationComplete;
                }
                initializationCompleted = (EventHandler)Delegate.Combine(initializationCompleted, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                initializationCompleted = (EventHandler)Delegate.Remove(initializationCompleted, value);

                // Removing the last subscriber unhooks the SDK event, so the SDK no longer calls
                // back into this service.
                if (initializationCompleted == null)
                {
                    QualtricsSDK.iOS.QualtricsSDK.InitializationCompleted -= InitializationComplete;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void ResetPageVisitCounter()
        {
            QualtricsSDK.iOS.QualtricsSDK.ResetPageVisitCounter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowForm(string formID, TargetingResult targetingResult)
        {
            UIViewController presentingController = UIApplication.SharedApplication.KeyWindow.RootViewController;

            // The form opens as a standalone form, and its load and answer callbacks do nothing.
            QualtricsSDK.iOS.QualtricsSDK.ShowFormForTargetingResult(targetingResult, FetchedFormType.StandAlone, (successfullyLoaded =>
            {
            }), (suveyGotAnswer =>
            {
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SetCustomParameters(Dictionary<string, string> customParameters)
        {
            QualtricsSDK.iOS.QualtricsSDK.SetCustomVariables(customParameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void InitializationComplete(NSDictionary<NSString, InitializationResult> results)
        {
            // A new list replaces any earlier one, with one entry per key of the results; for keys
            // "A" and "B", ActiveForms becomes ["A", "B"].
            ActiveForms = new List<string>();
            foreach (var key in results.Keys)
            {
                ActiveForms.Add(key.ToString());
            }
            // ActiveForms is filled first, so handlers of the event already see IsInitialized as
            // true.
            IsInitialized = true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void StartTimer()
        {

        }

        /// <summary>
        /// The user joins the survey directory (with the survey token) before the project of the
        /// brand's forms is initialized; the project's forms come back through
        /// InitializationCompleted.
        /// </summary>
        public override sealed async Task Initialize(long? profileID, string emailAddress)
        {
            // Settings may be missing, in which case the brand and project ids go to the SDK as
            // null.
            var settings = AppSettingsService.AppSettings?.Qualtrics;
            // The profile id wins over the email: an id of 42 gives "42", and a null id gives the
            // email address.
            var extRefId = profileID?.ToString() ?? emailAddress;
            // The token request completes before the directory call, and both complete before the
            // project starts initializing.
            await QualtricsMediator.GetAuthTokenAsync();
            await QualtricsMediator.AddUserToXMDirectoryAsync(extRefId, emailAddress);
            QualtricsSDK.iOS.QualtricsSDK.InitializeProject(settings?.BrandId, settings?.FormIds?.ProjectId, extRefId);
        }

        /// <summary>
        /// The form is evaluated first; only a form that passes its targeting is shown.
        /// </summary>
        public override sealed Task ShowForm(string formID, Action onSuccess, Action<TargetingResultError> onError)
        {
            var completion = new TaskCompletionSource<bool>();
            // The evaluation result arrives in a callback, and the task completes there with
            // whether targeting passed.
            QualtricsSDK.iOS.QualtricsSDK.EvaluateForm(formID, targetingResult =>
            {
                if (targetingResult.Passed)
                {
                    ShowForm(formID, targetingResult);
                    onSuccess?.Invoke();
                }
                else
                {
                    onError?.Invoke(targetingResult.Error);
                }
                // If the callback runs again, TrySetResult keeps the first result and does not
                // throw.
                completion.TrySetResult(targetingResult.Passed);
            });
            return completion.Task;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void TrackPageVisit(string pageId)
        {
            // Each call adds one visit to the SDK's counter.
            QualtricsSDK.iOS.QualtricsSDK.IncreasePageVisitCounter();
            var counter = QualtricsSDK.iOS.QualtricsSDK.PageVisitCount;

            // Trigger using logic successfull page visits
            // Fire after 5 page visits
            var timeTrigger = TargetingBuilder.CustomLogic(LogicOperator.EqualOrGreaterThan, (nint)QualtricsSDK.iOS.QualtricsSDK.PageVisitCount, 5, nint.Size);

            // Trigger using random percent
            // Fire for 75% of users

            var randomTrigger = TargetingBuilder.RandomPercent(75);

            // Create another list of criteria
            var triggerCriteriaPage = new List<TargetingCriteria>() { timeTrigger, randomTrigger };
        }
    }
}
