/*
 * Declares the account and profile calls: account details, wallets, payoff and contract terms, the
 * user profile, transaction and payment history, payments, vehicle images, account indicators,
 * statements and paperless settings, recurring payments, account linking, subscriptions, survey
 * eligibility, the dealer check and NextGen debits. Every call but GetStatementFileAsync takes a
 * CancellationToken.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IProfileService
    {
        Task<Models.Response.Account> GetAccountDetailsAsync(string aid, CancellationToken cancelationToken);
        /// <summary>
        /// The product type is passed as the ProductType enum here and in the other wallet and
        /// history reads.
        /// </summary>
        Task<List<Wallet>> GetWalletsAsync(string accountNumber, ProductType productType, CancellationToken cancelationToken);
        Task CreateWalletAsync(CreateWallet wallet, CancellationToken cancellationToken);
        /// <summary>
        /// Returns a bool, while creating and editing a wallet return nothing.
        /// </summary>
        Task<bool> DeleteWalletAsync(string accountNumber, string walletId, ProductType productType, CancellationToken cancellationToken);
        Task EditWalletAsync(EditWallet wallet, CancellationToken cancellationToken);
        Task<PayoffQuote> GetPayoffQuoteAsync(string aid, CancellationToken cancellationToken);
        Task<ContractTerms> GetContractTermsAsync(string aid, CancellationToken cancellationToken);
        Task<OneTimeTokenResponse> GetRenewalTokenAsync(OneTimeTokenRequest request, CancellationToken cancellationToken);
        Task<UserProfileResponse> GetUserProfileAsync(CancellationToken cancelationToken);
        Task UpdateUserPasswordAsync(CancellationToken cancelationToken);
        Task UpdateContactInfoAsync(UpdateContactInfoRequest request, CancellationToken cancelationToken);
        Task DeleteProfileAsync(CancellationToken cancelationToken);
        Task<List<TransactionHistory>> GetTransactionHistoryAsync(string accountNumber, ProductType productType, CancellationToken cancellationToken);
        Task<List<PaymentHistory>> GetPaymentHistoryAsync(string accountNumber, ProductType productType, CancellationToken cancelationToken);
        /// <summary>
        /// Returns a string rather than a response model.
        /// </summary>
        Task<string> CreatePaymentAsync(PaymentRequest paymentRequest, CancellationToken cancelationToken);
        /// <summary>
        /// Here the product type is a string, not the ProductType enum.
        /// </summary>
        Task DeletePaymentAsync(string paymentID, string productType, string accountNumber, CancellationToken cancelationToken);
        /// <summary>
        /// The vehicle year is a long.
        /// </summary>
        Task<VehicleImageInformation> GetVehicleImageAsync(string vin, long vehicleYear, CancellationToken cancellationToken);
        /// <summary>
        /// roleCode and the token may both be left out; roleCode is null by default.
        /// </summary>
        Task<AccountIndicators> GetAccountIndicatorsAsync(string accountNumber, string roleCode = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Here roleCode must be given and the system of record is passed as an enum.
        /// </summary>
        Task<List<StatementDates>> GetAvailableInteractiveStatementsAsync(string accountNumber, SystemOfRecord systemOfRecord, string roleCode, CancellationToken cancellationToken);
        /// <summary>
        /// Takes the whole download URL and no cancellation token, so this read cannot be cancelled
        /// through its arguments.
        /// </summary>
        Task<Stream> GetStatementFileAsync(string downloadUrl);
        Task<PaperlessUpdateResponse> UpdatePaperlessSettingsAsync(UpdatePaperlessRequest request, CancellationToken cancellationToken);
        Task UpdateAutoPayPlanAsync(string accountNumber, bool isPaperless, CancellationToken cancellationToken);
        /// <summary>
        /// The initial debit account is passed as a separate argument beside the request object.
        /// </summary>
        Task CreateRecurringPaymentAsync(RecurringPaymentRequest recurringPayment, string initialDebitAccount, CancellationToken cancellationToken);
        Task<RecurringPayment> GetRecurringPaymentDetailsAsync(string accountNumber, ProductType productType, CancellationToken cancellationToken);
        /// <summary>
        /// Like DeletePaymentAsync, it takes the product type as a string.
        /// </summary>
        Task UpdateRecurringPaymentAsync(string productType, string recurringScheduleId, string accountNumber, CancellationToken cancelationToken);
        Task RegisterAsync(LinkAccount linkAccount, CancellationToken cancellationToken);
        Task UpdateLinkedAccountAsync(string accountNumber, CancellationToken cancelationToken);
        Task UnlinkAccountAsync(AccountUnlinkRequest request, CancellationToken cancellationToken);
        Task<List<Subscription>> GetSubscriptionsAsync(CancellationToken cancelationToken);
        Task UpdateSubscriptionAsync(SubscriptionsRequest request, CancellationToken cancellationToken);
        Task<SurveyEligibilityResponse> GetSurveyEligibilityAsync(CancellationToken cancellationToken);
        Task<bool> IsDealerUserAsync(CancellationToken cancellationToken);
        Task<NextGenDebitResponse> CreateNextGenAsync(NextGenDebitRequest nextGenRequest, CancellationToken cancellationToken);
    }
}
