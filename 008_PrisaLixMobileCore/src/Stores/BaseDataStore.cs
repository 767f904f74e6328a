using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Interfaces.Services;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Properties;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Stores
{
    public abstract class BaseDataStore : IDataStore
    {
        #region Constants

        protected const string PasswordSecureStorageKey = "com.prisalix.myaccount-password";

        #endregion

        #region Fields

        private IBiometricSecureStorageMediator _biometricSecureStorageMediator;
        private ISecureStorageService _secureStorageService;
        protected readonly IDeviceHelper DeviceHelper;
        protected readonly IDeviceStore DeviceStore;
        private IMvxLog _log;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseDataStore(IDeviceHelper deviceHelper, IDeviceStore deviceStore)
        {
            DeviceHelper = deviceHelper;
            DeviceStore = deviceStore;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Resolved from the IoC container on first use and then cached, so it must be registered
        /// before a password is read or stored.
        /// </summary>
        protected IBiometricSecureStorageMediator BiometricSecureStorageMediator => _biometricSecureStorageMediator ?? (_biometricSecureStorageMediator = Mvx.IoCProvider.Resolve<IBiometricSecureStorageMediator>());

        protected IMvxLog Log => _log ?? (_log = Mvx.IoCProvider.Resolve<IMvxLog>());

        protected ISecureStorageService SecureStorageService => _secureStorageService ?? (_secureStorageService = Mvx.IoCProvider.Resolve<ISecureStorageService>());

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveRememberEmailAddress(bool rememberEmailAddress)
        {
            DeviceStore.SaveRememberMeChecked(rememberEmailAddress);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveBiometricsUsed(bool biometricsUsed)
        {
            DeviceStore.SaveBiometricsUsed(biometricsUsed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveEmailAddress(string emailAddress)
        {
            DeviceStore.SaveUserName(emailAddress);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearEmailAddress()
        {
            // Clearing stores an empty string rather than removing the saved user name.
            DeviceStore.SaveUserName(string.Empty);
        }

        // Explicitly is a no-op if not overridden so that developersare not allowing clearing out the password via an inherited ClearData
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ClearPassword()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearData()
        {
            // The password is cleared first; in this class that step does nothing unless a
            // subclass overrides ClearPassword.
            ClearPassword();
            ClearEmailAddress();
            // Also resets the shared static screen state so nothing left from the previous session
            // is carried into the next sign-in.
            ViewModelStore.ClearAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveData(string emailAddress, bool rememberEmailAddress)
        {
            SaveEmailAddress(emailAddress);
            SaveRememberEmailAddress(rememberEmailAddress);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSkipDebitDisclaimerScreen(bool skip)
        {
            DeviceStore.SaveSkipDebitDisclaimerScreen(skip);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveInstanceID(string instanceID)
        {
            DeviceStore.SaveInstanceID(instanceID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveDeviceToken(string deviceToken)
        {
            DeviceStore.SaveDeviceToken(deviceToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveShowOnboardingScreen(bool showScreen)
        {
            DeviceStore.SaveShowOnboardingScreen(showScreen);
        }

        /// <summary>
        /// Reads the plain device-store password only when both keychain settings are on; otherwise
        /// passes an empty string, which sends the overload below to its final branch and returns
        /// Success with an empty password.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<DataStoreRetrievalResult> GetPasswordAsync()
        {
            string password;
             
            // Get password from keychain (via Settings -> Using Keychain -> true && Settings -> Allow Password Storage -> true)
            if (Settings.UseKeychain && Settings.AllowPasswordStorage)
            {
                password = DeviceStore.GetPassword();
            }
            else
            {
                password = string.Empty;
            }

            var result = await GetPasswordAsync(password);

            return result;
        }

        // Fetch password from secure storage if biometrics is enabled
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<DataStoreRetrievalResult> GetPasswordAsync(string password)
        {
            // Biometric storage is tried only when no plain password was found, so a password
            // still held in the device store wins over the biometric copy.
            if (Settings.UseKeychain && Settings.AllowPasswordStorage && string.IsNullOrEmpty(password) && DeviceHelper.HasBiometricsAvaliable())
            {
                var biometricsResult = await BiometricSecureStorageMediator.RetrieveStoredValueAsync(PasswordSecureStorageKey);

                if (biometricsResult.Status == BiometricAuthenticationResultStatus.Success)
                {
                    return new DataStoreRetrievalResult(DataStoreRetrievalResultStatus.Success, biometricsResult.Stored);
                }

                // A default result is built here and then marked as failed, so callers get a
                // failure status rather than an exception.
                var retrievalResult = new DataStoreRetrievalResult();
                var type = typeof(BaseDataStore).ToString();
                // The key is logged, never the stored value; the exception exists only to carry
                // the status into the error log.
                Log.Error($"{type}: BiometricSecureStorageMediator.RetrieveStoredValueAsync({PasswordSecureStorageKey}) returned {biometricsResult.Status}", new Exception($"Biometric secure service retrieval status: {biometricsResult.Status}"));
                SetDataStoreRetrievalResultFailure(retrievalResult, biometricsResult.Status);

                return retrievalResult;
            }
            
            // Also reached when a non-empty password was passed in or biometrics are unavailable;
            // the given value is returned unchanged as a success.
            return new DataStoreRetrievalResult(DataStoreRetrievalResultStatus.Success, password);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task SavePasswordAsync(string password)
        {
            // Save password into persistent storage (via Settings -> Using Keychain -> true && Settings -> Allow Password Storage -> true)
            if (Settings.UseKeychain && Settings.AllowPasswordStorage && !DeviceHelper.HasBiometricsAvaliable())
            {
                DeviceStore.SavePassword(password);
            }
        }

        // If the user has logged in appropriately using biometrics, attempt to store the password securely
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task SavePasswordWithBiometricCheckAsync(string password)
        {
            // All four conditions must hold; if any one fails, the password falls through to plain
            // device storage.
            if (Settings.BiometricLoginSuccess && Settings.UseKeychain && Settings.AllowPasswordStorage && DeviceHelper.HasBiometricsAvaliable())
            {
                var success = await BiometricSecureStorageMediator.StoreAsync(PasswordSecureStorageKey, password);
                // After a successful biometric store, the plain copy is removed through
                // ClearPassword, which does nothing unless a subclass overrides it.
                if (success == BiometricAuthenticationResultStatus.Success)
                {
                    ClearPassword();
                }
                else
                {
                    // If the biometric store fails, the password is still kept in plain device
                    // storage so later sign-ins can read it.
                    DeviceStore.SavePassword(password);
                }

                return;
            }

            DeviceStore.SavePassword(password);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDataStoreRetrievalResultFailure(DataStoreRetrievalResult retrievalResult, BiometricAuthenticationResultStatus? biometricsResult)
        {
            // Every failure starts as a BiometricStoreFailed status with the generic Store code;
            // only the two statuses below narrow the code.
            retrievalResult.SetFailure(DataStoreRetrievalResultStatus.BiometricStoreFailed);
            retrievalResult.DataStoreRetrievalResult = DataStoreRetrievalResultErrorCode.Store;

            // A null status keeps the generic Store code.
            if (biometricsResult == null)
            {
                return;
            }

            switch (biometricsResult.Value)
            {
                case BiometricAuthenticationResultStatus.AccessDenied:
                    retrievalResult.DataStoreRetrievalResult = DataStoreRetrievalResultErrorCode.AccessDenied;
                    break;
                case BiometricAuthenticationResultStatus.BiometricChangeDetected:
                    retrievalResult.DataStoreRetrievalResult = DataStoreRetrievalResultErrorCode.BiometricChange;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AlertUserToPasswordRetrievalIssue()
        {
            // Reads the code kept in Settings, not a result passed in; codes not listed here show
            // nothing.
            switch (Settings.DataStoreRetrievalResultErrorCode)
            {
                // If the user cancels, return.
                case DataStoreRetrievalResultErrorCode.UserCanceled:
                    return;
                // If the user had a biometric change, notify and return.
                case DataStoreRetrievalResultErrorCode.BiometricChange:
                    // Returns straight after the alert, so a biometric change never falls through
                    // to the access-denied message.
                    this.ShowNotificationAlert(AppResources.BiometricsPasswordChangeFailureNotificationMessage);
                    return;
                case DataStoreRetrievalResultErrorCode.AccessDenied:
                    this.ShowNotificationAlert(AppResources.AccessDeniedNotificationMessage);
                    break;
            }
        }

        #endregion
    }
}
