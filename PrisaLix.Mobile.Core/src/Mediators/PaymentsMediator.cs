/*
 * Forwards wallet, autopay, recurring payment and one-time payment calls to the profile service,
 * passing no cancellation token. Some requests are built from an account found by number in the
 * data store's cached profile, so that profile must already be loaded for those lookups to find
 * anything. Amount validation reads the payment limits on the user store's profile, while payment
 * amount options come from limits cached in the data store under the PaymentLimits key. No call
 * here goes through the base class's exception handling, so service failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Models.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for payments; its connection and profile services are readonly, so they are set
    /// once at construction.
    /// </summary>
    public sealed class PaymentsMediator : BaseMediator, IPaymentsMediator
    {
        private readonly IConnectionService ConnectionService;
        private readonly IProfileService ProfileService;

        public PaymentsMediator(IMvxLogProvider logProvider, IConnectionService connectionService, IProfileService profileService)
            : base(logProvider)
        {
            ConnectionService = connectionService;
            ProfileService = profileService;
        }

        public Task<List<Wallet>> GetWalletAsync(string accountNumber, ProductType productType)
            => ProfileService.GetWalletsAsync(accountNumber, productType, CancellationToken.None);

        public Task AddWalletAsync(CreateWallet wallet)
            => ProfileService.CreateWalletAsync(wallet, CancellationToken.None);

        public Task EditWalletAsync(EditWallet wallet)
            => ProfileService.EditWalletAsync(wallet, CancellationToken.None);

        public Task<bool> DeleteWalletAsync(string accountId, string walletId, ProductType productType)
            => ProfileService.DeleteWalletAsync(accountId, walletId, productType, CancellationToken.None);

        public Task<RecurringPayment> GetAutoPayAsync(string accountNumber, ProductType productType)
            => ProfileService.GetRecurringPaymentDetailsAsync(accountNumber, productType, CancellationToken.None);

        public async Task RemoveFromWallet(long accountNumber)
        {
            // DataStore is the base class's property, resolved from the IoC container on each
            // access. With no profile, or no account with that number, the method returns without
            // any service call.
            var account = DataStore.Profile?.Accounts?.FirstOrDefault(a => a.AccountNumber == accountNumber);
            if (account == null)
            {
                return;
            }

            // Only the wallet with the latest SortDate is deleted; of two wallets, just the newer
            // one is removed. A null wallet list also ends here without a delete.
            var wallet = (await GetWalletAsync(account.AccountNumberString, account.ProductType))?.OrderByDescending(w => w.SortDate).FirstOrDefault();
            if (wallet != null)
            {
                await DeleteWalletAsync(account.AccountNumberString, wallet.WalletId, account.ProductType);
            }
        }

        public async Task CreateAutopay(AutoPayRequest request)
        {
            var account = DataStore.Profile?.Accounts?.FirstOrDefault(a => a.AccountNumber == request.AccountNumber);
            // The wallet is matched by payment account id. When the account is not in the cached
            // profile, no wallet lookup runs, and the request below still goes out with null
            // ProductType and DebitInfo.
            var wallet = account == null ? null : (await GetWalletAsync(account.AccountNumberString, account.ProductType))?.FirstOrDefault(w => w.ProfilePaymentAccountId == request.ProfilePaymentAccountId);
            // A null or unparseable NextAutopayDueDate makes TryParse fail, which leaves
            // FirstPaymentDate null rather than throwing.
            await AddRecurringPaymentAsync(new RecurringPaymentRequest
            {
                ProductType = account?.ProductType.GetDescription(),
                CustomerInfo = new CustomerInfo { AccountNumber = request.AccountNumber.ToString() },
                DebitInfo = wallet == null ? null : new DebitInfo { DebitAccount = wallet.DebitAccount, DebitRouting = wallet.DebitRouting },
                RecurringScheduleInfo = new RecurringScheduleInfo
                {
                    FirstPaymentDate = DateTimeOffset.TryParse(request.NextAutopayDueDate, out var firstPaymentDate) ? firstPaymentDate : (DateTimeOffset?)null,
                    Frequency = request.ExecutionFrequency,
                    AmountBase = request.AmountDue,
                    EmailAddress = request.ReceiptEmailAddress
                }
            });
        }

        /// <summary>
        /// Adding passes null as the initial debit account. UpdateRecurringPaymentAsync below uses
        /// the same create call but passes the existing debit account instead.
        /// </summary>
        public Task AddRecurringPaymentAsync(RecurringPaymentRequest recurringPayment)
            => ProfileService.CreateRecurringPaymentAsync(recurringPayment, null, CancellationToken.None);

        public Task UpdateRecurringPaymentAsync(RecurringPaymentRequest recurringPayment, string initialDebitAccount)
            => ProfileService.CreateRecurringPaymentAsync(recurringPayment, initialDebitAccount, CancellationToken.None);

        public Task DeleteRecurringPaymentAsync(string recurringPaymentId, string productType, string accountNumber)
            => ProfileService.UpdateRecurringPaymentAsync(productType, recurringPaymentId, accountNumber, CancellationToken.None);

        public Task<string> SubmitPaymentAsync(PaymentRequest payment)
            => ProfileService.CreatePaymentAsync(payment, CancellationToken.None);

        public async Task<NextGenDebitDetails> GetNextGenDebitInfo(Account account, string email, DebitPageType pageType)
        {
            // The page type's enum name is sent as PaymentNavigation. The request is returned
            // together with the response, so callers keep what was sent.
            var request = new NextGenDebitRequest
            {
                CreditAccount = account.AccountNumber.ToString(),
                EmailAddress = email,
                PastDueAmount = account.PastDueAmount.ToString(),
                TotalAmountDue = account.NextDueAmount.ToString(),
                PaymentNavigation = pageType.ToString()
            };
            var response = await ProfileService.CreateNextGenAsync(request, CancellationToken.None);
            return new NextGenDebitDetails(request, response);
        }

        /// <summary>
        /// True only when the profile has at least one payment limit. A missing profile or list
        /// makes the comparison null &gt; 0, which is false.
        /// </summary>
        public bool GetCustomerChoicePaymentAmount() => UserStore.UserProfile?.PaymentLimits?.Count > 0;

        public PaymentStatus ValidatePaymentAmountAllowed(decimal? amount, bool hasRecurringPayment)
        {
            // Only the first payment limit's payoff maximum is checked.
            var maximum = UserStore.UserProfile?.PaymentLimits?.FirstOrDefault()?.PayoffQuoteMaxAllowedAmount;
            // A null, zero or negative amount is invalid before the maximum is considered.
            if (amount == null || amount <= 0)
            {
                return PaymentStatus.InvalidAmount;
            }

            // With no maximum, any positive amount passes. With a maximum of 500, an amount of 500
            // gives Success and 500.01 gives AmountAboveMaximum.
            return maximum.HasValue && amount > maximum ? PaymentStatus.AmountAboveMaximum : PaymentStatus.Success;
        }

        public PaymentStatus ValidatePayment(decimal? amount, bool hasRecurringPayment, DateTimeOffset paymentDate)
        {
            var status = ValidatePaymentAmountAllowed(amount, hasRecurringPayment);
            // The date is checked only once the amount passes, and by date part alone. A payment
            // dated today is allowed, while yesterday gives InvalidDate.
            return status == PaymentStatus.Success && paymentDate.Date < DateTimeOffset.Now.Date ? PaymentStatus.InvalidDate : status;
        }

        /// <summary>
        /// Returns the payment only when it exists, is not cancelled and runs on the GALROTEC
        /// system; otherwise returns null.
        /// </summary>
        public RecurringPayment GetActiveGALROTECWalletRecurringPayments(RecurringPayment recurringPayment)
            => recurringPayment != null && !recurringPayment.IsCancelled && recurringPayment.PaymentSystemType == PaymentSystemType.GALROTEC ? recurringPayment : null;

        public async Task<GetAvailablePaymentAmountsResponse> GetAvailablePaymentAmounts(PaymentFormRequest request)
        {
            var limits = await SetupPayments();
            var response = new GetAvailablePaymentAmountsResponse();
            // Two options are added in order, the available amount and then the maximum. With no
            // cached limits, the response comes back with no options added.
            if (limits != null)
            {
                response.Options.Add(new AvailablePaymentAmount { Amount = limits.AvailablePaymentAmount });
                response.Options.Add(new AvailablePaymentAmount { Amount = limits.MaximumPaymentAmount });
            }

            return response;
        }

        public Task UpdatePaymentMethodOrdering(ProductType productType, long accountNumber, IEnumerable<string> walletIds)
        {
            // The order is kept only in the data store's key-value objects, under a key built from
            // product type and account number. Wallet ids a, b and c are stored as the string
            // "a,b,c".
            DataStore.KvpObjects[$"{productType}_{accountNumber}_walletorder"] = string.Join(",", walletIds);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The factory given here yields null, so non-null limits can only come from an entry
        /// already cached under the PaymentLimits key.
        /// </summary>
        public Task<PaymentLimits> SetupPayments()
            => RequestCached(() => Task.FromResult<PaymentLimits>(null), Constants.ObjectKey.PaymentLimits.ToString());
    }
}
