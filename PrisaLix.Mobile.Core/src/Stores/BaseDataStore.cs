/*
 * Base for the app's data store. It passes session data through from UserStore, picks the current
 * account from the shared selected number and keeps an in-memory cache of async results. It also
 * writes device preferences to DeviceStore and saves and reads the sign-in password. The password
 * goes to the device's secure storage or to a biometric-protected store, both under one key. Which
 * one depends on the keychain and password-storage settings, on whether the device offers
 * biometrics and on a past biometric login. The mediator, secure storage and log are resolved from
 * the MvvmCross container on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Interfaces.Services;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Stores
{
    public abstract class BaseDataStore : IDataStore
    {
        #region Constants

        /// <summary>
        /// One key serves both the secure storage entry and the biometric-protected entry.
        /// </summary>
        protected const string PasswordSecureStorageKey = "com.prisalix.myaccount-password";

        #endregion

        #region Fields

        private IBiometricSecureStorageMediator _biometricSecureStorageMediator;
        private ISecureStorageService _secureStorageService;
        protected readonly IDeviceHelper DeviceHelper;
        protected readonly IDeviceStore DeviceStore;
        private IMvxLog _log;
        /// <summary>
        /// The cache is per instance and holds values of any type, so readers must ask with the
        /// type the value was stored as.
        /// </summary>
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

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
        /// The mediator is resolved on first access and then reused, so its type only has to be
        /// registered by then, not when the store is built.
        /// </summary>
        protected IBiometricSecureStorageMediator BiometricSecureStorageMediator => _biometricSecureStorageMediator ?? (_biometricSecureStorageMediator = Mvx.IoCProvider.Resolve<IBiometricSecureStorageMediator>());

        protected IMvxLog Log => _log ?? (_log = Mvx.IoCProvider.Resolve<IMvxLog>());

        protected ISecureStorageService SecureStorageService => _secureStorageService ?? (_secureStorageService = Mvx.IoCProvider.Resolve<ISecureStorageService>());

        #endregion

        #region Methods

        public string GetToken() => UserStore.AccessToken;

        /// <summary>
        /// Null when there is no profile or no accounts.
        /// </summary>
        public string GetLoanNumber() => GetAccount()?.AccountNumberString;

        public UserProfileResponse Profile => UserStore.UserProfile;

        public ZalvaVexResponse ZalvaVex
        {
            get => UserStore.ZalvaVex;
            // Writes straight through to UserStore; nothing is kept in this class.
            set => UserStore.ZalvaVex = value;
        }

        public RefundResponse Refund => UserStore.RefundResponse;

        /// <summary>
        /// The account selected on the dashboard, else the profile's first account.
        /// </summary>
        public Account GetAccount() =>
            Profile?.Accounts?.FirstOrDefault(account => account.AccountNumber == ViewModelStore.GlobalSelectedAccountNumber)
            ?? Profile?.Accounts?.FirstOrDefault();

        /// <summary>
        /// The value cached under the key; made (and cached) when missing or when forced.
        /// </summary>
        public async Task<T> GetOrCreateAsync<T>(string key, Func<Task<T>> create, bool force = false)
        {
            // A hit needs a value of type T, so a value stored under the key as another type, or a
            // stored null, is made again.
            if (!force && _cache.TryGetValue(key, out var cached) && cached is T value)
            {
                return value;
            }

            // If create throws, the cache stays as it was; two calls that miss at the same time
            // each run create, and the later write is the one kept.
            var created = await create();
            // A forced call also replaces the old value.
            _cache[key] = created;
            return created;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveRememberEmailAddress(bool rememberEmailAddress)
        {
            DeviceStore.RememberEmailAddress = rememberEmailAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveBiometricsUsed(bool biometricsUsed)
        {
            DeviceStore.BiometricsUsed = biometricsUsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveEmailAddress(string emailAddress)
        {
            DeviceStore.EmailAddress = emailAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearEmailAddress()
        {
            // Clearing stores an empty string, not null.
            DeviceStore.EmailAddress = string.Empty;
        }

        // Explicitly is a no-op if not overridden so that developersare not allowing clearing out the password via an inherited ClearData
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ClearPassword()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearData()
        {
            // ClearPassword is virtual and empty here, so only a subclass decides whether the
            // stored password is removed.
            ClearPassword();
            ClearEmailAddress();
            // Also resets the shared static screen state and the cached replies so nothing left
            // from the previous session is carried into the next sign-in.
            ViewModelStore.ClearAll();
            // Only this dictionary is emptied; DataCache, KvpObjects and PersistentDataCache keep
            // their contents.
            _cache.Clear();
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
            DeviceStore.SkipDebitDisclaimerScreen = skip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveInstanceID(string instanceID)
        {
            DeviceStore.InstanceID = instanceID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveDeviceToken(string deviceToken)
        {
            DeviceStore.DeviceToken = deviceToken;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveShowOnboardingScreen(bool showScreen)
        {
            DeviceStore.ShowOnboardingScreen = showScreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<DataStoreRetrievalResult> GetPasswordAsync()
        {
            string password;
             
            // Get password from keychain (via Settings -> Using Keychain -> true && Settings -> Allow Password Storage -> true)
            if (Settings.UseKeychain && Settings.AllowPasswordStorage)
            {
                // With both settings on, the password is read from secure storage; with either
                // setting off, the result is Success with an empty password, because the overload
                // below checks the same settings.
                password = await SecureStorageService.GetAsync(PasswordSecureStorageKey);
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
            // Biometrics are tried only when both settings are on, no password was found and the
            // device has biometrics. For example, an empty secure-storage read on such a device
            // goes to the biometric store, while a found password is returned as is.
            if (Settings.UseKeychain && Settings.AllowPasswordStorage && string.IsNullOrEmpty(password) && DeviceHelper.HasBiometricsAvaliable())
            {
                var biometricsResult = await BiometricSecureStorageMediator.RetrieveStoredValueAsync(PasswordSecureStorageKey);

                if (biometricsResult.Status == BiometricAuthenticationResultStatus.Succeeded)
                {
                    return new DataStoreRetrievalResult(DataStoreRetrievalResultStatus.Success, biometricsResult.Password);
                }

                // Starts as a default result, which the helper below marks as failed.
                var retrievalResult = new DataStoreRetrievalResult();
                // The log line is headed by the full name of this base type, not of the subclass.
                var type = typeof(BaseDataStore).ToString();
                Log.Error($"{type}: BiometricSecureStorageMediator.RetrieveStoredValueAsync({PasswordSecureStorageKey}) returned {biometricsResult.Status}", new Exception($"Biometric secure service retrieval status: {biometricsResult.Status}"));
                SetDataStoreRetrievalResultFailure(retrievalResult, biometricsResult.Status);

                return retrievalResult;
            }
            
            // Success can carry an empty or null password, for example when nothing was stored and
            // the device has no biometrics.
            return new DataStoreRetrievalResult(DataStoreRetrievalResultStatus.Success, password);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task SavePasswordAsync(string password)
        {
            // Save password into persistent storage (via Settings -> Using Keychain -> true && Settings -> Allow Password Storage -> true)
            if (Settings.UseKeychain && Settings.AllowPasswordStorage && !DeviceHelper.HasBiometricsAvaliable())
            {
                // Only devices without biometrics save here; on devices with biometrics this
                // method saves nothing, and SavePasswordWithBiometricCheckAsync is the path that
                // stores.
                await SecureStorageService.SetAsync(PasswordSecureStorageKey, password);
            }
        }

        // If the user has logged in appropriately using biometrics, attempt to store the password securely
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task SavePasswordWithBiometricCheckAsync(string password)
        {
            // All four conditions must hold: a past biometric login, both settings, and biometrics
            // on the device.
            if (Settings.BiometricLoginSuccess && Settings.UseKeychain && Settings.AllowPasswordStorage && DeviceHelper.HasBiometricsAvaliable())
            {
                var success = await BiometricSecureStorageMediator.StoreAsync(PasswordSecureStorageKey, password);
                if (success == BiometricAuthenticationResultStatus.Succeeded)
                {
                    // ClearPassword is empty in this class, so any removal of a plain copy depends
                    // on the subclass.
                    ClearPassword();
                }
                else
                {
                    // If the biometric store fails, the password is still kept in the device's secure
                    // storage so later sign-ins can read it.
                    await SecureStorageService.SetAsync(PasswordSecureStorageKey, password);
                }

                return;
            }

            // Any other case writes the password to secure storage directly.
            await SecureStorageService.SetAsync(PasswordSecureStorageKey, password);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDataStoreRetrievalResultFailure(DataStoreRetrievalResult retrievalResult, BiometricAuthenticationResultStatus? biometricsResult)
        {
            // Every failure gets BiometricStoreFailed with code Store; only the two statuses below
            // change the code.
            retrievalResult.SetFailure(DataStoreRetrievalResultStatus.BiometricStoreFailed);
            retrievalResult.ErrorCode = DataStoreRetrievalResultErrorCode.Store;

            if (biometricsResult == null)
            {
                return;
            }

            // AccessDenied gives code AccessDenied and BiometricChangeDetected gives
            // BiometricChange; any other status keeps Store.
            switch (biometricsResult.Value)
            {
                case BiometricAuthenticationResultStatus.AccessDenied:
                    retrievalResult.ErrorCode = DataStoreRetrievalResultErrorCode.AccessDenied;
                    break;
                case BiometricAuthenticationResultStatus.BiometricChangeDetected:
                    retrievalResult.ErrorCode = DataStoreRetrievalResultErrorCode.BiometricChange;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AlertUserToPasswordRetrievalIssue()
        {
            // The code comes from Settings, not from a retrieval result; codes not listed, such as
            // Store, show nothing.
            switch (Settings.DataStoreRetrievalResultErrorCode)
            {
                // If the user cancels, return.
                case DataStoreRetrievalResultErrorCode.UserCanceled:
                    return;
                // If the user had a biometric change, notify and return.
                case DataStoreRetrievalResultErrorCode.BiometricChange:
                    this.ShowNotificationAlert(AppResources.BiometricsPasswordChangeFailureNotificationMessage);
                    return;
                case DataStoreRetrievalResultErrorCode.AccessDenied:
                    this.ShowNotificationAlert(AppResources.AccessDeniedNotificationMessage);
                    // This ends the same way as the returns above, so each listed code shows at
                    // most one alert.
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Built once per store and not reset by ClearData.
        /// </summary>
        public DataCache DataCache { get; } = new DataCache();

        public KeyValueObjects KvpObjects { get; } = new KeyValueObjects();

        public PersistentDataCache PersistentDataCache { get; } = new PersistentDataCache();
    }
}
