/*
 * Navigation argument for the add and edit payment-method screens. Each of the three constructors
 * fills a different subset of the public fields and leaves the rest at their defaults (null, zero
 * or false). The computed properties all read Wallet, so a null wallet marks a new payment method
 * and also makes the type and wallet id null.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="AddEditPaymentParameter"/> is the navigation argument passed to the ViewModel specified in AddCreditCardViewModel and EditCreditCardViewModel.
    /// </summary>
    public sealed class AddEditPaymentParameter
    {
        public Wallet Wallet;
        public Account Account;
        public long AccountNumber;
        public ProductType ProductType;
        public List<Wallet> CurrentPayments;
        public bool ShowDebitChoice;
        public bool MustSaveForLater;
        public string EmailAddress;
        public AnalyticsFlow? AnalyticsFlow;
        public bool DeviceHasTouchOrFaceId;

        // A parameter without a wallet opens the form for a new payment method.
        public bool IsNewPaymentMethod => Wallet == null;
        /// <summary>
        /// Another name for CurrentPayments. Both return the same list reference, which is null
        /// when the first constructor was used.
        /// </summary>
        public List<Wallet> CurrentWallets => CurrentPayments;
        /// <summary>
        /// Null whenever Wallet is null, as in the new-payment-method case.
        /// </summary>
        public PaymentMethodType? PaymentMethodType => Wallet?.AccountType;
        public string WalletId => Wallet?.WalletId;

        /// <summary>
        /// Takes an account number instead of an Account. Account and CurrentPayments stay null,
        /// and ShowDebitChoice and DeviceHasTouchOrFaceId stay false.
        /// </summary>
        public AddEditPaymentParameter(Wallet wallet, long accountNumber, bool mustSaveForLater, ProductType productType,
                                       string emailAddress, AnalyticsFlow? analyticsFlow = null)
        {
            this.Wallet = wallet;
            this.MustSaveForLater = mustSaveForLater;
            this.ProductType = productType;
            AccountNumber = accountNumber;
            EmailAddress = emailAddress;
            AnalyticsFlow = analyticsFlow;
        }

        /// <summary>
        /// Takes the full Account and the current wallets. AccountNumber stays 0 and EmailAddress
        /// stays null, so the number has to come from Account when this constructor was used.
        /// </summary>
        public AddEditPaymentParameter(Wallet wallet, Account account, ProductType productType,
            List<Wallet> currentPayments, bool mustSaveForLater = false, AnalyticsFlow? analyticsFlow = null)
        {
            this.Wallet = wallet;
            this.Account = account;
            this.MustSaveForLater = mustSaveForLater;
            this.ProductType = productType;
            this.CurrentPayments = currentPayments;
            this.AnalyticsFlow = analyticsFlow;
        }

        /// <summary>
        /// Fills every field except DeviceHasTouchOrFaceId, which no constructor sets. That field
        /// stays false unless it is assigned after construction.
        /// </summary>
        public AddEditPaymentParameter(Wallet wallet, Account account, ProductType productType,
                                       List<Wallet> currentPayments, long accountNumber, string emailAddress,
                                       bool showDebitChoice, bool mustSaveForLater, AnalyticsFlow? analyticsFlow = null)
        {
            this.Wallet = wallet;
            this.Account = account;
            this.MustSaveForLater = mustSaveForLater;
            this.ProductType = productType;
            this.CurrentPayments = currentPayments;
            AccountNumber = accountNumber;
            EmailAddress = emailAddress;
            ShowDebitChoice = showDebitChoice;
            AnalyticsFlow = analyticsFlow;
        }
    }
}
