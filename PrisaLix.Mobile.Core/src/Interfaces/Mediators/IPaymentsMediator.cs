using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Interfaces.Mediators
{
    /// <summary>
    /// Interface for the wallet mediator
    /// </summary>
    public interface IPaymentsMediator
    {
        /// <summary>
        /// Gets wallet data from API
        /// </summary>
        /// <param name="accountNumber">The account number of the wallet to get</param>
        /// <returns>The list of returned wallets</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<List<Wallet>> GetWalletAsync(string accountNumber, ProductType productType);

        /// <summary>
        /// Adds wallet from API
        /// </summary>
        /// <param name="wallet">the wallet to add</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task AddWalletAsync(CreateWallet wallet);

        /// <summary>
        /// Edits wallet from API
        /// </summary>
        /// <param name="wallet">the wallet to edit</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task EditWalletAsync(EditWallet wallet);

        /// <summary>
        /// Deletes wallet from API
        /// </summary>
        /// <param name="accountId">The account of the wallet to delete</param>
        /// <param name="walletId">The id of the wallet to delete</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> DeleteWalletAsync(string accountId, string walletId, ProductType productType);

        /// <summary>
        /// Gets the RecurringPayment Data from API
        /// </summary>
        /// <param name="accountNumber">The account to get the data for</param>
        /// <returns>The returned RecurringPayment if found</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<RecurringPayment> GetAutoPayAsync(string accountNumber, ProductType productType);

        /// <summary>
        /// Adds a Recurring Payment to the API
        /// </summary>
        /// <param name="recurringPayment">The Recurring Payment to add</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task AddRecurringPaymentAsync(RecurringPaymentRequest recurringPayment);

        /// <summary>
        /// Takes back the wallet last saved for the account.
        /// </summary>
        Task RemoveFromWallet(long accountNumber);

        /// <summary>
        /// Sets up the AutoPay plan the request describes, debiting the wallet it names.
        /// </summary>
        Task CreateAutopay(AutoPayRequest request);

        /// <summary>
        /// Updates a Recurring Payment from the API
        /// </summary>
        /// <param name="recurringPayment">The Recurring Payment to add</param>
        /// <param name="initialDebitAccount">the account number that payment was sent out for</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateRecurringPaymentAsync(RecurringPaymentRequest recurringPayment, string initialDebitAccount);

        /// <summary>
        /// Deletes a Recurring Payment from the API
        /// </summary>
        /// <param name="recurringPaymentId">The Id of RecurringPayment to be deleted</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task DeleteRecurringPaymentAsync(string recurringPaymentId, string productType, string accountNumber);

        /// <summary>
        /// Submits a payment for processing in the API
        /// </summary>
        /// <param name="payment">The payment to be processed</param>
        /// <returns>The confirmation number</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<string> SubmitPaymentAsync(PaymentRequest payment);

        /// <summary>
        /// Gets the 'Next Gen Debit Info' from the Termination endpoint
        /// </summary>
        /// <param name="account">the account</param>
        /// <param name="email">the email</param>
        /// <param name="pageType">what page to send</param>
        /// <returns>The url and if its next gen or not</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<NextGenDebitDetails> GetNextGenDebitInfo(Account account, string email, DebitPageType pageType);

        /// <summary>
        /// Whether the customer may choose the amount of a one-time payment.
        /// </summary>
        bool GetCustomerChoicePaymentAmount();

        /// <summary>
        /// Checks a payment amount against the customer's payment limits.
        /// </summary>
        PaymentStatus ValidatePaymentAmountAllowed(decimal? amount, bool hasRecurringPayment);

        /// <summary>
        /// Checks a payment amount and date before the review.
        /// </summary>
        PaymentStatus ValidatePayment(decimal? amount, bool hasRecurringPayment, DateTimeOffset paymentDate);

        /// <summary>
        /// Sets up the customer's payments again: the payment limits saved with the profile.
        /// </summary>
        Task<PaymentLimits> SetupPayments();

        /// <summary>
        /// The plan when it is active and paid through a GALROTEC wallet, otherwise null.
        /// </summary>
        RecurringPayment GetActiveGALROTECWalletRecurringPayments(RecurringPayment recurringPayment);

        /// <summary>
        /// The amounts the customer may pay: the payment limits saved with the profile.
        /// </summary>
        Task<GetAvailablePaymentAmountsResponse> GetAvailablePaymentAmounts(PaymentFormRequest request);

        /// <summary>
        /// Keeps the order of the account's wallets (by wallet id; the primary one last) for the
        /// session; the service has no call for it.
        /// </summary>
        Task UpdatePaymentMethodOrdering(ProductType productType, long accountNumber, IEnumerable<string> walletIds);
    }
}
