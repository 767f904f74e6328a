using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Loads a customer's account data through the connection service; most per-account results are
    /// cached under keys suffixed with the account number.
    /// </summary>
    public sealed class AccountMediator : BaseMediator, IAccountMediator
    {
        private readonly IConnectionService _connectionService;
        private readonly IProfileService _profileService;
        private readonly ISecurityService _securityService;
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
        /// Resolved lazily from the IoC container on first use rather than injected, so
        /// construction does not require these services to be registered yet.
        /// </summary>
        private IDeviceHelper DeviceHelper => _deviceHelper ?? (_deviceHelper = Mvx.IoCProvider.Resolve<IDeviceHelper>());
        private IWelraRaMessagingService WelraRaService => _welraRaService ??
                                                                 (_welraRaService = Mvx
                                                                     .IoCProvider
                                                                     .Resolve<IWelraRaMessagingService>());

        public async Task<UserProfileResponse> RetrieveAccountNumberAndDefaultPayment(bool force)
        {
            UserProfileResponse profile = null;
            // Two separate handler calls: the limits step runs after the profile call even if that
            // call produced no profile, and GetPaymentLimits then returns without saving anything.
            await RequestHandler(async () =>
            {
                profile = await _connectionService.RetrieveAccountNumberAndDefaultPayment(RetrieveUsername());
            });
            await RequestHandler(async () =>
            {
                await GetPaymentLimits(force, profile);
            });
            return profile;
        }

        /// <summary>
        /// Only the first payment limit entry is used; an empty or null list leaves the cached
        /// limits untouched.
        /// </summary>
        private Task GetPaymentLimits( 
            bool force, UserProfileResponse profile)
        {
            var paymentLimit = profile?.PaymentLimits?.FirstOrDefault();
            if (paymentLimit == null)
                return Task.CompletedTask;

            // The available amount is taken from the payoff quote minimum and the maximum from the
            // payoff quote maximum.
            var paymentLimits = new PaymentLimits
            {
                AvailablePaymentAmount = paymentLimit.PayoffQuoteMinAllowedAmount,
                MaximumPaymentAmount = paymentLimit.PayoffQuoteMaxAllowedAmount
            };

            return SaveObject(ObjectKey.PaymentLimits, paymentLimits, force);
        }

        public async Task<LPRequestData> GenerateLPMessagingRequest(UserProfileResponse profileInfo)
        {
            LETokenResponse letoken;
            // A call center agent session fetches the token for the given customer's account;
            // otherwise the token is for the signed-in user, and profileInfo is not read here.
            if (Settings.CallCenterAgentLogged)
                letoken = await _connectionService.RetrieveLETokenForCallCenter(profileInfo.AccountNumber);
            else
                letoken = await _connectionService.RetrieveLEToken();

            // A null token response still yields request data, with a null JWT.
            var lpRequestData = new LPRequestData(profileInfo, letoken?.JwtToken);
            return lpRequestData;
        }

        public async Task<bool> IsCalculatorForBackOfficeAllowed()
        {
            return await
                RequestHandler(async service =>
                    await service.IsCalculatorForBackOfficeAllowed());
        }

        public async Task UpdateAccountProfile(UpdateContactInfoRequest request)
        {
            await RequestHandler(service => service.UpdateAccountNumberAndDefaultPayment(request));
        }

        public async Task LinkAdditionalAccountByVin(LinkAccount linkAccount)
        {
            // Called directly, not through RequestHandler, so exceptions from the connection
            // service reach the caller.
            await _connectionService.LinkAdditionalAccountByVin(linkAccount);
        }

        private void GetActiveRefunds(Account[] accounts)
        {
            var featureService = Mvx.IoCProvider.Resolve<IFeatureService>();
            featureService.AddCustomAttribute(FeatureConstants.LCVCustomAttributesKey, string.Empty);
        }

        public async Task<List<Subscription>> GetSubscriptions()
        {
            var allSubscriptions = await RequestHandler(() => _connectionService.GetSubscriptions());

            // Ordered by subscription type first, then by description using the custom comparer
            // within each type.
            return allSubscriptions.OrderBy(p => p.SubscriptionType).ThenBy(p => p.Description, SubscriptionComparer.Comparer()).ToList();
        }

        public async Task CreateSubscription(SubscriptionsRequest request)
        {
            await _connectionService.CreateSubscription(request.AccountNumber, request);
        }

        /// <summary>
        /// All three password fields are replaced in place with hashes salted by the username
        /// before sending, so the caller's request object no longer holds the plain text
        /// afterwards.
        /// </summary>
        public async Task ChangePassword(PasswordChangeRequest passwordChange)
        {
            passwordChange.CurrentPassword = _securityService.CreateHash(passwordChange.CurrentPassword, passwordChange.Username);
            passwordChange.ConfirmationPassword = _securityService.CreateHash(passwordChange.ConfirmationPassword, passwordChange.Username);
            passwordChange.NewPassword = _securityService.CreateHash(passwordChange.NewPassword, passwordChange.Username);

            await _connectionService.ChangePassword(passwordChange);
        }

        public async Task<PayoffQuote> GetPayoffQuote(string accountNumber)
        {
            return await _connectionService.GetPayoffQuote(accountNumber);
        }

        public async Task<ContractTerms> GetAccountContractInfo(string accountNumber)
        {
            return await RequestHandler(service => service.GetAccountContractInfo(accountNumber));
        }

        public async Task<VehicleImageInformation> GetVehicleImageInformation(
            Account account)
        {
            return await RequestHandler(service =>
                service.GetVehicleImageInformation(
                    account.AccountNumber, account.Vin));
        }

        public async Task<SurveyEligibilityResponse> GetSurveyEligibility()
        {
            return await RequestHandler(async () =>
            {
                return await _connectionService.GetSurveyEligibility();
            });
        }

        public async Task<bool> GetCurrentOptInStatus()
        {
            return await RequestHandler(async () =>
            {
                return await _connectionService.GetCurrentOptInStatus();
            });
        }

        public async Task UpdateEcommerceOptInStatus(bool optIn)
        {
            await _connectionService.UpdateEcommerceOptInStatus(optIn);
        }

        public async Task GetAccountProductIndicators(Account[] accounts, bool force)
        {
            // One request per account, all started together; WhenAll finishes when every one has
            // completed and rethrows if any fails. An empty array completes at once.
            var indicatorTasks = accounts.Select(a => GetAccountProductIndicators(a.AccountNumber, a.RoleCode, force));
            await Task.WhenAll(indicatorTasks);
        }

        /// <summary>
        /// The cache key is per account, for example "AccountIndicators-12345" when
        /// ObjectKey.AccountIndicators formats as that name; force bypasses any cached value.
        /// </summary>
        private async Task<AccountIndicators> GetAccountProductIndicators(
            string accountNumber, string roleCode = null, bool force = false)
        {
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _connectionService.GetAccountProductIndicators(accountNumber, roleCode)),
                $"{ObjectKey.AccountIndicators}-{accountNumber}", force);
        }

        public async Task GetPaymentHistory(Account[] accounts, bool force)
        {
            var tasks = accounts.Select(a => GetPaymentHistory(a.AccountNumber, a.ProductType, force));
            await Task.WhenAll(tasks);
        }

        public async Task<List<PaymentHistory>> GetPaymentHistory(
            string accountNumber, ProductType productType, bool force = false)
        {
            // The cache key holds only the account number, not the product type, so two calls for
            // the same account with different product types share one entry.
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _connectionService.GetPaymentHistory(accountNumber, productType)),
                $"{ObjectKey.PaymentHistory}-{accountNumber}", force);
        }

        public async Task<List<TransactionHistory>> GetTransactionHistory(
            string accountNumber, ProductType productType, bool force = false)
        {
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _connectionService.GetTransactionHistory(accountNumber, productType)),
                $"{ObjectKey.TransactionHistory}-{accountNumber}", force);
        }

        public async Task GetRecurringPayment(Account[] accounts, bool force)
        {
            var tasks = accounts.Select(a => GetRecurringPayment(a.AccountNumber, a.ProductType, force));
            await Task.WhenAll(tasks);
        }

        public async Task<RecurringPayment> GetRecurringPayment(
            string accountNumber, ProductType productType, bool force = false)
        {
            // Records the product type in the cache before the request, so it is stored even when
            // the recurring payment request fails or is served from cache.
            TryAddSaveProductTypeToCache(productType);
            return await RequestCached(async () =>
                    await RequestHandler(async () =>
                        await _connectionService.GetRecurringPayment(accountNumber, productType)),
                $"{ObjectKey.RecurringPayment}-{accountNumber}", force);
        }

        public async Task<Account> GetBalance(string accountNumber)
        {
            // Not cached and not wrapped in RequestHandler; every call goes to the connection
            // service.
            var data = await _connectionService.GetBalance(accountNumber);
            return data;
        }
    }
}
