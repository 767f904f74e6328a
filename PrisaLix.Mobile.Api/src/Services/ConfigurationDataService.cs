/*
 * Builds each per-API URL by appending a fixed name to ApiEvnConfigHelper.BaseURL, reads the
 * statement download key from the settings, and empties the account lists cached in UserStore.
 * MessagingCenter holds one shared instance, so screens call these through
 * MessagingCenter.ConfigurationDataService rather than creating their own.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Stores;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// The per-API base URLs: each is the API base address plus the getter's name without Get and
    /// Async, e.g. GetPaymentsApiAsync gives {base}/PaymentsApi.
    /// </summary>
    public sealed class ConfigurationDataService
    {
        /// <summary>
        /// Wraps the string in an already completed task, so awaiting a getter does no I/O. BaseURL
        /// is read again on every call, so a change to it shows in the next URL built, e.g.
        /// GetNextGenApiAsync gives {base}/NextGenApi.
        /// </summary>
        private static Task<string> Url(string name) => Task.FromResult($"{ApiEvnConfigHelper.BaseURL}/{name}");

        public Task<string> GetAPIDetailURLAsync() => Url("APIDetailURL");
        public Task<string> GetAccountsWalletsURLAsync() => Url("AccountsWalletsURL");
        public Task<string> GetWalletsAPIURLAsync() => Url("WalletsAPIURL");
        public Task<string> GetActiveLoansApiAsync() => Url("ActiveLoansApi");
        public Task<string> GetUserProfileApiBaseUrlAsync() => Url("UserProfileApiBaseUrl");
        public Task<string> GetTransactionHistoryApiAsync() => Url("TransactionHistoryApi");
        public Task<string> GetPaymentHistoryApiAsync() => Url("PaymentHistoryApi");
        public Task<string> GetPaymentsApiAsync() => Url("PaymentsApi");
        public Task<string> GetVehicleImagesApiUrlAsync() => Url("VehicleImagesApiUrl");
        /// <summary>
        /// Still returns a Task and must be awaited like the others, though its name has no Async
        /// suffix.
        /// </summary>
        public Task<string> GetProfileAccountIndicators() => Url("ProfileAccountIndicators");
        public Task<string> GetAvailableInteractiveStatementsApiAsync() => Url("AvailableInteractiveStatementsApi");
        public Task<string> GetPaperlessSettingsURLAsync() => Url("PaperlessSettingsURL");
        /// <summary>
        /// Like GetProfileAccountIndicators, a Task despite the missing Async suffix.
        /// </summary>
        public Task<string> GetAccountAPIBaseURL() => Url("AccountAPIBaseURL");
        public Task<string> GetRecurringPaymentsApiAsync() => Url("RecurringPaymentsApi");
        public Task<string> GetAuthenticationAPIBaseURLAsync() => Url("AuthenticationAPIBaseURL");
        public Task<string> GetSubscriptionAPIURLAsync() => Url("SubscriptionAPIURL");
        public Task<string> GetSurveyApiEligibilityUrlAsync() => Url("SurveyApiEligibilityUrl");
        public Task<string> GetIsDealerURLAsync() => Url("IsDealerURL");
        public Task<string> GetNextGenApiAsync() => Url("NextGenApi");

        /// <summary>
        /// The statement download key (appsettings.json PolicyApiKey; empty when not set).
        /// </summary>
        public string GetPoliceyAPIKey() => ApiEvnConfigHelper.ReadSetting("PolicyApiKey") ?? string.Empty;

        /// <summary>
        /// Drops the per-account data cached for display.
        /// </summary>
        public void DeleteAccountDisplayCache()
        {
            // Each list is cleared with Clear rather than replaced by a new one; a null list here
            // would throw NullReferenceException and stop the clearing of the lists after it.
            UserStore.AccountIndicatorsList.Clear();
            UserStore.RecurringPaymentInfo.Clear();
            UserStore.PaymentHistory.Clear();
            UserStore.TransactionHistory.Clear();
        }
    }

    /// <summary>
    /// Its one property has no setter and is set by a static initializer, so the same instance is
    /// returned for the whole run of the app.
    /// </summary>
    public static class MessagingCenter
    {
        public static ConfigurationDataService ConfigurationDataService { get; } = new ConfigurationDataService();
    }
}
