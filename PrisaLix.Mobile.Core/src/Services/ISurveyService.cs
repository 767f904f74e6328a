/*
 * Declares the feedback-survey contract: initialization with a profile ID and e-mail, page-visit
 * counting with a reset, custom parameters, and showing a form with success and error callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The in-app feedback surveys; T is the platform's error type.
    /// </summary>
    public interface ISurveyService<T>
    {
        bool IsInitialized { get; set; }

        event EventHandler InitializationCompleted;

        void StartTimer();

        void TrackPageVisit(string pageId);

        void ResetPageVisitCounter();

        /// <summary>
        /// The profile ID may be null.
        /// </summary>
        Task Initialize(long? profileID, string emailAddress);

        void SetCustomParameters(Dictionary<string, string> customParameters);

        Task ShowForm(string formID, Action onSuccess, Action<T> onError);
    }
}
