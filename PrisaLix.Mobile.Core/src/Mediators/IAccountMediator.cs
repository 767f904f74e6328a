using PrisaLix.Mobile.Core.Services;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the account mediator. Mediators communicate between repositories and the ViewModel.
    /// 
    /// They can combine cached data from a database and join with a service call and return the data
    /// resolved for the ViewModel.
    /// </summary>
    public interface IAccountMediator
    {
        /// <summary>
        /// Gets the asynchronous GetProfileAsync web request
        /// </summary>
        /// <param name="force">Used to force API call and not use cached data</param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<UserProfileResponse> GetProfileAsync(bool force = false);

        /// <summary>
        /// Gets the asynchronous GetProfileAccountAsync web request
        /// </summary>
        /// <param name="accountNumber">The account number to request.</param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<Account> GetProfileAccountAsync(string accountNumber);

        /// <summary>
        /// Gets an account of the signed-in user's cached profile
        /// </summary>
        /// <param name="accountNumber">The account number</param>
        Account GetAccount(long accountNumber);

        /// <summary>
        /// Reloads the profile with the accounts boarded to it
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateBoardedContractsAsync();

        /// <summary>
        /// Gets the account number of the selected account
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<string> GetLastLoanId();

        /// <summary>
        /// Whether the account may switch to paperless statements
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> GetPaperlessEligibility(string accountNumber, bool force);

        /// <summary>
        /// Whether the account receives paperless statements
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> GetPaperlessEnrolled(string accountNumber, bool force);

        /// <summary>
        /// Whether the customer agreed to share their data
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> GetDataShareEnrolled(string accountNumber, bool force);

        /// <summary>
        /// Gets the asynchronous DeleteProfileAsync web request
        /// </summary>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task DeleteProfileAsync();

        /// <summary>
        /// Gets the asynchronous GetLETokenRequest web request
        /// </summary>
        /// Gets the request token used to authenticate with LendingPoint and get contract images
        /// <param name="profileInfo">The user's profile</param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<LPRequestData> GetLETokenAsync(UserProfileResponse profileInfo);

        /// <summary>
        /// Gets the asynchronous UpdateAccountContactInfoAsync web request
        /// </summary>
        /// <param name="request">The <see cref="UpdateContactInfoRequest"/> to request.</param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateAccountContactInfoAsync(UpdateContactInfoRequest request);

        /// <summary>
        /// Makes an API call to get the <see cref="AccountIndicators"/> for a given <see cref="Account"/> and role
        /// </summary>
        /// <param name="accountNumber">The account number of the account to get the indicators for</param>
        /// <param name="roleCode">The role code indicating the user's role in the account</param>
        /// <param name="force">Whether to force an update</param>
        /// <returns><see cref="AccountIndicators"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<AccountIndicators> GetAccountIndicatorsAsync(string accountNumber, string roleCode, bool force = false);

        /// <summary>
        /// Makes an API call to get a given <see cref="Account"/>'s <see cref="PaymentHistory"/>
        /// </summary>
        /// <param name="accountNumber">The account number of the account to get the payment history for</param>
        /// <param name="productType">The product type of the account</param>
        /// <param name="force">Whether to force an update</param>
        /// <returns><see cref="PaymentHistory"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<List<PaymentHistory>> GetAccountPaymentHistoryAsync(string accountNumber, ProductType productType, bool force = false);

        /// <summary>
        /// Makes an API call to get a given <see cref="Account"/>'s <see cref="TransactionHistory"/>
        /// </summary>
        /// <param name="accountNumber">The account number of the account to get the transaction history for</param>
        /// <param name="productType">The product type of the account</param>
        /// <param name="force">Whether to force an update</param>
        /// <returns><see cref="TransactionHistory"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<List<TransactionHistory>> GetAccountTransactionHistoryAsync(string accountNumber, ProductType productType, bool force = false);

        /// <summary>
        /// Makes the LinkAccount API request
        /// </summary>
        /// <param name="linkAccount">The <see cref="LinkAccount"/> request for which account to link</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task LinkAccountAsync(LinkAccount linkAccount);

        /// <summary>
        /// Makes the UnlinkAccount API request
        /// </summary>
        /// <param name="accountNumber">The account number of the account to unlink</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UnlinkAccountAsync(string accountNumber);

        /// <summary>
        /// Asks for the one-time token of a partner's purchase quote.
        /// </summary>
        Task<OneTimeTokenResponse> GetRenewalTokenAsync(OneTimeTokenRequest request);

        /// <summary>
        /// Gets the update for link account
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateLinkAccountAsync();

        /// <summary>
        /// Drops the account from the profile kept on the device.
        /// </summary>
        void RemoveGmfAccount(string accountNumber);

        /// <summary>
        /// Makes the GetSubscriptions API request
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<List<Subscription>> GetSubscriptionsAsync();

        /// <summary>
        /// Makes the UpdateSubscriptions API request
        /// </summary>
        /// <param name="request">The subscription request</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateSubscriptionsAsync(SubscriptionsRequest request);

        /// <summary>
        /// Turns one category's e-mail or text alerts on or off; a phone given becomes the other
        /// phone they go to.
        /// </summary>
        Task UpdateSubscriptions(Api.Enums.AccountState accountState, string category, bool subscribed, Enums.NotificationSubscriptionType notificationType, string phone = null, string email = null);

        /// <summary>
        /// Makes the ChangePassword API request
        /// </summary>
        /// <param name="passwordChange">The password change request</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task ChangePasswordAsync(PasswordChangeRequest passwordChange);

        /// <summary>
        /// Makes the GetPayoffQuote API request
        /// </summary>
        /// <param name="accountNumber">The account number</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<PayoffQuote> GetPayoffQuoteAsync(string accountNumber);

        /// <summary>
        /// Makes the GetContractTerms API request
        /// </summary>
        /// <param name="accountNumber">The account number</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<ContractTerms> GetContractTermsAsync(string accountNumber);

        /// <summary>
        /// Gets Vehicle Image information for the accounts associated vehicle.
        /// </summary>
        /// <param name="account">The account</param>
        /// <returns>Vehicle Image Information</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<VehicleImageInformation> GetVehicleImageInformationAsync(Account account);

        /// <summary>
        /// Gets the account's AutoPay plan (null when it has none); not successful when the
        /// lookup fails.
        /// </summary>
        Task<(bool IsSuccessful, RecurringPayment Data)> GetRecurringPaymentAsync(Account account);

        /// <summary>
        /// Make a request for the users eligibility to participate in a survey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<SurveyEligibilityResponse> UpdateSurveyEligibilityAsync();

        /// <summary>
        /// Updates the California Opt In state for the customer
        /// </summary>
        /// <param name="optIn">true for opting in, false for not</param>
        /// <returns>An await-able task</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task CaliforniaOptInAsync(bool optIn);

        /// <summary>
        /// Gets the California Opt In state for the customer
        /// </summary>
        /// <returns>An await-able task</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> GetCaliforniaOptInAsync();

        /// <summary>
        /// The email and password kept for the sign-in form, when both are there.
        /// </summary>
        bool HasValidUsernameAndPassword(IDataStore dataStore, object viewModel, out string emailId, out string password);

        /// <summary>
        /// Forgets the sign-in details kept for the form.
        /// </summary>
        void Clear(object viewModel);
    }
}
