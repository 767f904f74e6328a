using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// What the app keeps for the signed-in user: the session's tokens and data, the remembered
    /// sign-in details and the cached responses.
    /// </summary>
    public interface IDataStore
    {
        /// <summary>
        /// The access token of the session; null when no one is signed in.
        /// </summary>
        string GetToken();

        /// <summary>
        /// The selected account's loan number.
        /// </summary>
        string GetLoanNumber();

        UserProfileResponse Profile { get; }

        ZalvaVexResponse ZalvaVex { get; set; }

        RefundResponse Refund { get; }

        Account GetAccount();

        Task<T> GetOrCreateAsync<T>(string key, Func<Task<T>> create, bool force = false);

        void SaveRememberEmailAddress(bool rememberEmailAddress);

        void SaveBiometricsUsed(bool biometricsUsed);

        void SaveEmailAddress(string emailAddress);

        void ClearEmailAddress();

        void ClearPassword();

        void ClearData();

        void SaveData(string emailAddress, bool rememberEmailAddress);

        void SaveSkipDebitDisclaimerScreen(bool skip);

        void SaveInstanceID(string instanceID);

        void SaveDeviceToken(string deviceToken);

        void SaveShowOnboardingScreen(bool showScreen);

        Task<DataStoreRetrievalResult> GetPasswordAsync();

        Task<DataStoreRetrievalResult> GetPasswordAsync(string password);

        Task SavePasswordAsync(string password);

        Task SavePasswordWithBiometricCheckAsync(string password);

        /// <summary>
        /// The sign-in screen's settings and the banner messages.
        /// </summary>
        DataCache DataCache { get; }

        /// <summary>
        /// Values kept by key for the session.
        /// </summary>
        KeyValueObjects KvpObjects { get; }

        /// <summary>
        /// The sign-in details kept to fill in the sign-in form.
        /// </summary>
        PersistentDataCache PersistentDataCache { get; }
    }
}
