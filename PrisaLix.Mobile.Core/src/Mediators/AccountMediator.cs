/*
 * Connects account screens to the profile, connection and security services. It loads the
 * signed-in user's profile and keeps its first payment limit, and it fetches and caches
 * per-account indicators, payment and transaction history and recurring payments. It also edits
 * subscriptions, changes passwords, links and unlinks accounts, and keeps a California opt-in on
 * the device. Most reads go through the base class's RequestHandler and RequestCached, with one
 * cache key per account built from an ObjectKey and the account number. Some writes call the
 * services directly so their exceptions reach the caller. The paperless checks read
 * DataStore.Profile and reload through GetProfileAsync only when forced or when no profile is
 * held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Services are injected, except the device helper and the messaging service, which are
    /// resolved from the MvvmCross IoC container the first time they are used.
    /// </summary>
    public sealed class AccountMediator : BaseMediator, IAccountMediator
    {
        private readonly IConnectionService _connectionService;
        private readonly IProfileService _profileService;
        private readonly ISecurityService _securityService;
        /// <summary>
        /// Left null by the constructor and set on first read of WelraRaService.
        /// </summary>
        private IWelraRaMessagingService _welraRaService;
        private IDeviceHelper _deviceHelper;

        public AccountMediator(IConnectionService connectionService,
            IProfileService profileService, ISecurityService securityService)
        {
            _profileService = profileService;
            _connectionService = connectionService;
            _securityService = securityService;
        }

        /// <summary>
        /// The first access resolves the helper and keeps it, so later reads reuse the same
        /// instance.
        /// </summary>
        private IDeviceHelper DeviceHelper => _deviceHelper ?? (_deviceHelper = Mvx.IoCProvider.Resolve<IDeviceHelper>());
        private IWelraRaMessagingService WelraRaService => _welraRaService ??
                                                                 (_welraRaService = Mvx
                                                                     .IoCProvider
                                                                     .Resolve<IWelraRaMessagingService>());

        /// <summary>
        /// The profile is always fetched from the service; force only reaches the payment-limit
        /// save. The two steps are wrapped separately. If the first leaves profile null,
        /// GetPaymentLimits receives null and saves nothing.
        /// </summary>
        public async Task<UserProfileResponse> GetProfileAsync(bool force = false)
        {
            UserProfileResponse profile = null;
            await RequestHandler(async () =>
            {
                profile = await _profileService.GetUserProfileAsync(CancellationToken.None);
                // The signed-in user's profile is what the data store serves to every screen, and
                // what the live chat knows of the customer.
                UserStore.UserProfile = profile;
                WelraRaService.UpdateOrResetFromProfile(profile);
            });
            await RequestHandler(async () =>
            {
                await GetPaymentLimits(force, profile);
            });
            return profile;
        }

        /// <summary>
        /// Only the first payment limit is used. For example, limits of {min 50, max 900} and {min
        /// 10, max 300} save AvailablePaymentAmount 50 and MaximumPaymentAmount 900. A null
        /// profile, a null list or an empty list returns a completed task.
        /// </summary>
        private Task GetPaymentLimits( 
            bool force, UserProfileResponse profile)
        {
            var paymentLimit = profile?.PaymentLimits?.FirstOrDefault();
            if (paymentLimit == null)
                return Task.CompletedTask;

            var paymentLimits = new PaymentLimits
            {
                AvailablePaymentAmount = paymentLimit.PayoffQuoteMinAllowedAmount,
                MaximumPaymentAmount = paymentLimit.PayoffQuoteMaxAllowedAmount
            };

            return SaveObject(ObjectKey.PaymentLimits, paymentLimits, force);
        }

        /// <summary>
        /// Keeps the last product type asked for, without waiting for the store.
        /// </summary>
        private void TryAddSaveProductTypeToCache(ProductType productType)
        {
            // The save task is discarded, so callers go on before it finishes, and force is always
            // true, so the stored value is replaced each time.
            _ = SaveObject(ObjectKey.ProductType, productType, true);
        }

        /// <summary>
        /// A logged-in call center agent sends every profile account number and the email, so
        /// profileInfo and its Accounts must not be null in that case. Any other user sends an
        /// empty request. A null response gives an LPRequestData whose fields are all null.
        /// </summary>
        public async Task<LPRequestData> GetLETokenAsync(UserProfileResponse profileInfo)
        {
            LETokenResponse letoken;
            if (Settings.CallCenterAgentLogged)
                letoken = await _connectionService.PostLoanExpressTokenAsync(new LETokenRequest { Accounts = profileInfo.Accounts.Select(a => new Api.Models.Request.Account { AccountNumber = a.AccountNumber.ToString() }).ToList(), EmailAddress = profileInfo.EmailAddress }, CancellationToken.None);
            else
                letoken = await _connectionService.PostLoanExpressTokenAsync(new LETokenRequest(), CancellationToken.None);

            return new LPRequestData { AccessToken = letoken?.AccessToken, Status = letoken?.Status, Error = letoken?.Error };
        }

        public async Task<bool> IsCalculatorForBackOfficeAllowed()
        {
            return await
                RequestHandler(async service =>
                    await service.IsDealerUserAsync(CancellationToken.None));
        }

        public async Task UpdateAccountContactInfoAsync(UpdateContactInfoRequest request)
        {
            // Not through RequestHandler: a refused change reaches the screen, which stays open.
            await _profileService.UpdateContactInfoAsync(request, CancellationToken.None);
        }

        public async Task LinkAccountAsync(LinkAccount linkAccount)
        {
            // Called directly, not through RequestHandler, so exceptions from the profile
            // service reach the caller.
            await _profileService.RegisterAsync(linkAccount, CancellationToken.None);
        }

        /// <summary>
        /// Preferences key under which the opt-in is kept on the device.
        /// </summary>
        private const string CaliforniaOptInKey = "CaliforniaOptIn";

        private void GetActiveRefunds(Account[] accounts)
        {
            var featureService = Mvx.IoCProvider.Resolve<IFeatureService>();
            featureService.AddCustomAttribute(FeatureConstants.LCVCustomAttributesKey, string.Empty);
        }

        public async Task<List<Subscription>> GetSubscriptionsAsync()
        {
            var allSubscriptions = await RequestHandler(() => _profileService.GetSubscriptionsAsync(CancellationToken.None));

            // Sorted by SubscriptionType, then by Description using SubscriptionComparer, so
            // entries of the same type follow that comparer's order.
            return allSubscriptions.OrderBy(p => p.SubscriptionType).ThenBy(p => p.Description, SubscriptionComparer.Comparer()).ToList();
        }

        /// <summary>
        /// Reads the current list, changes one channel flag of the entry for category, and sends
        /// back the whole list. For example, if category "Payments" is absent and notificationType
        /// is Email with subscribed true, a new Subscription("Payments") with EmailSubscription
        /// true is appended. Any type other than Email sets the SMS flag.
        /// </summary>
        public async Task UpdateSubscriptions(AccountState accountState, string category, bool subscribed, Enums.NotificationSubscriptionType notificationType, string phone = null, string email = null)
        {
            // A null list becomes empty, so a missing category still yields a request containing
            // the new entry.
            var subscriptions = await GetSubscriptionsAsync() ?? new List<Subscription>();
            var subscription = subscriptions.FirstOrDefault(s => s.Category == category);
            if (subscription == null)
            {
                subscription = new Subscription(category);
                subscriptions.Add(subscription);
            }

            if (notificationType == Enums.NotificationSubscriptionType.Email)
                subscription.EmailSubscription = subscribed;
            else
                subscription.SmsSubscription = subscribed;

            await UpdateSubscriptionsAsync(new SubscriptionsRequest { OtherPhone = phone, Subscriptions = subscriptions });
        }

        public async Task UpdateSubscriptionsAsync(SubscriptionsRequest request)
        {
            await _profileService.UpdateSubscriptionAsync(request, CancellationToken.None);
        }

        /// <summary>
        /// All three passwords are hashed with the username before sending, and the caller's
        /// request object is changed in place. Passing the same object again would hash the hashes.
        /// </summary>
        public async Task ChangePasswordAsync(PasswordChangeRequest passwordChange)
        {
            passwordChange.OldPassword = _securityService.CreateHash(passwordChange.OldPassword, passwordChange.Username);
            passwordChange.ConfirmationPassword = _securityService.CreateHash(passwordChange.ConfirmationPassword, passwordChange.Username);
            passwordChange.NewPassword = _securityService.CreateHash(passwordChange.NewPassword, passwordChange.Username);

            await _connectionService.PasswordChangeAsync(passwordChange, CancellationToken.None);
        }

        /// <summary>
        /// Called directly, so service errors reach the caller.
        /// </summary>
        public async Task<PayoffQuote> GetPayoffQuoteAsync(string accountNumber)
        {
            return await _profileService.GetPayoffQuoteAsync(accountNumber, CancellationToken.None);
        }

        public async Task<ContractTerms> GetContractTermsAsync(string accountNumber)
        {
            return await RequestHandler(service => service.GetContractTermsAsync(accountNumber, CancellationToken.None));
        }

        public async Task<VehicleImageInformation> GetVehicleImageInformationAsync(
            Account account)
        {
            return await RequestHandler(service =>
                service.GetVehicleImageAsync(
                    account.Vehicle.Vin, account.Vehicle.VehicleYear, CancellationToken.None));
        }

        /// <summary>
        /// The tuple carries true with the details when the call succeeds. What a failure yields is
        /// decided by HandleResponse.
        /// </summary>
        public Task<(bool IsSuccessful, RecurringPayment Data)> GetRecurringPaymentAsync(Account account)
            => HandleResponse(async () => (true, await _profileService.GetRecurringPaymentDetailsAsync(account.AccountNumberString, account.ProductType, CancellationToken.None)));

        public async Task<SurveyEligibilityResponse> UpdateSurveyEligibilityAsync()
        {
            return await RequestHandler(async () =>
            {
                return await _profileService.GetSurveyEligibilityAsync(CancellationToken.None);
            });
        }

        public async Task<bool> GetCaliforniaOptInAsync()
        {
            // No endpoint holds the opt-in; it is kept on the device.
            return await RequestHandler(async () =>
            {
                // Returns false when the opt-in was never set on this device.
                return await Task.FromResult(Xamarin.Essentials.Preferences.Get(CaliforniaOptInKey, false));
            });
        }

        /// <summary>
        /// Writes synchronously; the completed task is awaited only to keep the async signature.
        /// </summary>
        public async Task CaliforniaOptInAsync(bool optIn)
        {
            Xamarin.Essentials.Preferences.Set(CaliforniaOptInKey, optIn);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Starts one indicator request per account at once and waits for all of them. An empty
        /// array finishes at once.
        /// </summary>
        public async Task GetAccountProductIndicators(Account[] accounts, bool force)
        {
            var indicatorTasks = accounts.Select(a => GetAccountIndicatorsAsync(a.AccountNumber.ToString(), a.RoleCode, force));
            await Task.WhenAll(indicatorTasks);
        }

        public async Task<AccountIndicators> GetAccountIndicatorsAsync(
            string accountNumber, string roleCode = null, bool force = false)
        {
            // Each account has its own cache entry, keyed by ObjectKey.AccountIndicators and the
            // account number. force is passed to RequestCached with that key.
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _profileService.GetAccountIndicatorsAsync(accountNumber, roleCode, CancellationToken.None)),
                $"{ObjectKey.AccountIndicators}-{accountNumber}", force);
        }

        public async Task GetPaymentHistory(Account[] accounts, bool force)
        {
            // Same fan-out as the indicators: one cached history request per account, all awaited
            // together.
            var tasks = accounts.Select(a => GetAccountPaymentHistoryAsync(a.AccountNumber.ToString(), a.ProductType, force));
            await Task.WhenAll(tasks);
        }

        public async Task<List<PaymentHistory>> GetAccountPaymentHistoryAsync(
            string accountNumber, ProductType productType, bool force = false)
        {
            // Cached per account under the PaymentHistory key plus the account number.
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _profileService.GetPaymentHistoryAsync(accountNumber, productType, CancellationToken.None)),
                $"{ObjectKey.PaymentHistory}-{accountNumber}", force);
        }

        public async Task<List<TransactionHistory>> GetAccountTransactionHistoryAsync(
            string accountNumber, ProductType productType, bool force = false)
        {
            // Cached per account under the TransactionHistory key plus the account number.
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _profileService.GetTransactionHistoryAsync(accountNumber, productType, CancellationToken.None)),
                $"{ObjectKey.TransactionHistory}-{accountNumber}", force);
        }

        public async Task GetRecurringPayment(Account[] accounts, bool force)
        {
            // Runs the per-account overload for every account at once. Each run stores its product
            // type, so which one stays in the cache depends on finish order.
            var tasks = accounts.Select(a => GetRecurringPayment(a.AccountNumber.ToString(), a.ProductType, force));
            await Task.WhenAll(tasks);
        }

        public async Task<RecurringPayment> GetRecurringPayment(
            string accountNumber, ProductType productType, bool force = false)
        {
            // The product type is saved before the fetch and whether or not the fetch succeeds.
            TryAddSaveProductTypeToCache(productType);
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _profileService.GetRecurringPaymentDetailsAsync(accountNumber, productType, CancellationToken.None)),
                $"{ObjectKey.RecurringPayment}-{accountNumber}", force);
        }

        public async Task<Account> GetProfileAccountAsync(string accountNumber)
        {
            // Not cached and not wrapped in RequestHandler; every call goes to the profile
            // service.
            return await _profileService.GetAccountDetailsAsync(accountNumber, CancellationToken.None);
        }

        public Account GetAccount(long accountNumber)
        {
            // Looks in the held profile only, with no service call. Returns null when there is no
            // profile, no accounts or no matching number.
            return DataStore.Profile?.Accounts?.FirstOrDefault(a => a.AccountNumber == accountNumber);
        }

        /// <summary>
        /// Forces the profile reload, which also refreshes the stored payment limits.
        /// </summary>
        public Task UpdateBoardedContractsAsync()
        {
            return GetProfileAsync(true);
        }

        public Task<string> GetLastLoanId()
        {
            // Wraps the stored loan number in a finished task; nothing is fetched.
            return Task.FromResult(DataStore.GetLoanNumber());
        }

        public async Task<bool> GetPaperlessEligibility(string accountNumber, bool force)
        {
            // Charged-off and bankrupt accounts are not offered paperless statements.
            var account = (await GetCachedProfileAsync(force))?.Accounts?.FirstOrDefault(a => a.AccountNumber.ToString() == accountNumber);
            // For example, a found account with ChargeOff false and Bankruptcy false gives true.
            // Either flag set, or no account with that number, gives false.
            return account != null && !account.ChargeOff && !account.Bankruptcy;
        }

        public async Task<bool> GetPaperlessEnrolled(string accountNumber, bool force)
        {
            var account = (await GetCachedProfileAsync(force))?.Accounts?.FirstOrDefault(a => a.AccountNumber.ToString() == accountNumber);
            // False when the account is not found or EBillEnroll is not true.
            return account?.EBillEnroll == true;
        }

        public Task<bool> GetDataShareEnrolled(string accountNumber, bool force)
        {
            // Answers from the device opt-in; the account number and force are not used.
            return GetCaliforniaOptInAsync();
        }

        /// <summary>
        /// The cached profile, loaded first when there is none or a reload is forced.
        /// </summary>
        private async Task<UserProfileResponse> GetCachedProfileAsync(bool force)
        {
            // A forced call, or a call when no profile is held, fetches through GetProfileAsync.
            // Otherwise the held profile is returned without a request.
            return force || DataStore.Profile == null ? await GetProfileAsync(force) : DataStore.Profile;
        }

        public void RemoveGmfAccount(string accountNumber)
        {
            var profile = DataStore.Profile;
            if (profile?.Accounts != null)
            {
                // Rebuilds the array without every account whose string number matches. This
                // changes only the held profile; nothing is sent to the service.
                profile.Accounts = profile.Accounts.Where(account => account.AccountNumberString != accountNumber).ToArray();
            }
        }

        public async Task UpdateLinkAccountAsync()
        {
            // Uses the account DataStore currently holds, converted to a string.
            await _profileService.UpdateLinkedAccountAsync(DataStore.GetAccount().AccountNumber.ToString(), CancellationToken.None);
        }

        public Task DeleteProfileAsync()
        {
            return _profileService.DeleteProfileAsync(CancellationToken.None);
        }

        public async Task UnlinkAccountAsync(string accountNumber)
        {
            // Called directly, not through RequestHandler, so a failed unlink reaches the caller.
            await _profileService.UnlinkAccountAsync(new AccountUnlinkRequest(accountNumber), CancellationToken.None);
        }

        public async Task<OneTimeTokenResponse> GetRenewalTokenAsync(OneTimeTokenRequest request)
        {
            return await _profileService.GetRenewalTokenAsync(request, CancellationToken.None);
        }

        public bool HasValidUsernameAndPassword(IDataStore dataStore, object viewModel, out string emailId, out string password)
        {
            // Reads the saved credentials from the persistent cache. The method returns true only
            // when both username and password are non-empty, and the out values are null when
            // nothing is saved.
            var usernameAndPassword = dataStore.PersistentDataCache.UsernameAndPasswordViewModel;
            emailId = usernameAndPassword?.Username;
            password = usernameAndPassword?.Password;
            return !string.IsNullOrEmpty(emailId) && !string.IsNullOrEmpty(password);
        }

        public void Clear(object viewModel)
        {
            // Replaces the saved credentials with a new empty instance rather than null, so later
            // reads find an object.
            DataStore.PersistentDataCache.UsernameAndPasswordViewModel = new Models.UsernameAndPasswordViewModel();
        }
    }
}
