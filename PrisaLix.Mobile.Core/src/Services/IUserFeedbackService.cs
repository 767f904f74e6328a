/*
 * Contract for a service that shows surveys, feedback and app-review prompts. CanDisplaySurveys
 * reports whether surveys can appear, and its changed event signals when that flips; Initialize
 * takes an optional profile ID, an email and a completion callback.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Events;

namespace PrisaLix.Mobile.Core.Services
{
    public interface IUserFeedbackService
    {
        bool CanDisplaySurveys { get; }

        event UserFeedbackStatusChangedEventHandler CanDisplaySurveysChanged;

        void StartTimer();
        void ResetPageViews();
        Task CheckVocAsync(string pageId);
        void DisplayAlwaysOnSurvey();
        void DisplayVocSurvey();
        void DisplayAppReview();

        /// <summary>
        /// Lets the user feel that the request failed.
        /// </summary>
        void ProvideErrorFeedback();

        Task Initialize(long? profileID, string emailAddress, System.Action onComplete);
    }
}
