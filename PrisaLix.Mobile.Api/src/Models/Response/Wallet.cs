using System;
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Class Wallet.
    /// </summary>
    public sealed class Wallet
    {
        /// <summary>
        /// Sets the name of the bank account.
        /// </summary>
        /// <value>The name of the bank account.</value>
        [JsonProperty("accountName")]
        public string AccountName { get; set; }

        /// <summary>
        /// Sets the type of the wallet.
        /// </summary>
        /// <value>The type of the wallet.</value>
        [JsonProperty("accountType")]
        public PaymentMethodType? AccountType { get; set; }

        /// <summary>
        /// Sets the name of the wallet.
        /// </summary>
        /// <value>The name of the wallet.</value>
        [JsonProperty("bankName")]
        public string BankName { get; set; }

        /// <summary>
        /// Sets the debit account.
        /// </summary>
        /// <value>The debit account.</value>
        [JsonProperty("debitAccount")]
        public string DebitAccount { get; set; }

        /// <summary>
        /// Sets the debit routing.
        /// </summary>
        /// <value>The debit routing.</value>
        [JsonProperty("debitRouting")]
        public string DebitRouting { get; set; }

        /// <summary>
        /// Sets the wallet edit action handler.
        /// </summary>
        /// <value>The edit wallet action handler.</value>
        [JsonIgnore]
        public IEditWalletActionHandler WalletEditActionHandler { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is not bank.
        /// </summary>
        /// <value><c>true</c> if this instance is not bank; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public bool IsNotBank => !this.AccountType.HasValue || this.AccountType != PaymentMethodType.BA;

        /// <summary>
        /// Gets a value indicating whether [this instance is temporary payment].
        /// </summary>
        /// <value><c>true</c> if [this instance is temporary payment]; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public bool IsTemporaryPayment => this.PaymentType.Equals(PaymentType.DC);

        /// <summary>
        /// Sets the name of the payment type.
        /// </summary>
        /// <value>The name of the payment type.</value>
        [JsonProperty("paymentType")]
        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Sets the sort date.
        /// </summary>
        /// <value>The sort date.</value>
        [JsonProperty("sortDate")]
        public DateTimeOffset SortDate { get; set; }

        /// <summary>
        /// Sets the wallet identifier.
        /// </summary>
        /// <value>The wallet identifier.</value>
        [JsonProperty("walletId")]
        public string WalletId { get; set; }

        /// <summary>
        /// A wallet held by the lender's own payment system (shown by account, not card number).
        /// </summary>
        public bool IsGalrotec { get; set; }

        /// <summary>
        /// Sets a value indicating whether [debit account is authorized].
        /// </summary>
        /// <value><c>true</c> if [debit account is authorized]; otherwise, <c>false</c>.</value>
        [JsonProperty("debitAccountAuthorized")]
        public bool DebitAccountAuthorized { get; set; }

        /// <summary>
        /// Whether the wallet pays a recurring (AutoPay) plan.
        /// </summary>
        [JsonProperty("isRecurring")]
        public bool IsRecurring { get; set; }

        /// <summary>
        /// Sets the accessibility identifier.
        /// </summary>
        /// <value>The accessibility identifier.</value>
        [JsonIgnore]
        public string AccessibilityId { get; set; }

        /// <summary>
        /// Sets the payment method title identifier.
        /// </summary>
        /// <value>The payment method title identifier.</value>
        [JsonIgnore]
        public string PaymentMethodTitleId { get; set; }

        /// <summary>
        /// Sets the validation accessibility identifier.
        /// </summary>
        /// <value>The validation accessibility identifier.</value>
        [JsonIgnore]
        public string ValidationAccessibilityId { get; set; }

        /// <summary>
        /// Sets the edit icon identifier.
        /// </summary>
        /// <value>The edit icon identifier.</value>
        [JsonIgnore]
        public string EditIconId { get; set; }
    

        /// <summary>The name the customer gave the payment method.</summary>
        [JsonIgnore]
        public string Nickname => AccountName;

        /// <summary>The last four digits of the debit account or card number.</summary>
        [JsonIgnore]
        public string CardNumberLast4Digits => DebitAccount == null || DebitAccount.Length <= 4 ? DebitAccount : DebitAccount.Substring(DebitAccount.Length - 4);

        /// <summary>Whether the debit authorization is in place.</summary>
        [JsonIgnore]
        public bool DebitAuthStatus => DebitAccountAuthorized;

        [JsonIgnore]
        public PaymentMethodType? Type => AccountType;

        /// <summary>The wallet card's texts: name, masked number and the bank.</summary>
        [JsonIgnore]
        public string WalletTopLabel => AccountName;

        [JsonIgnore]
        public string WalletBottomValue => "•••• " + CardNumberLast4Digits;

        [JsonIgnore]
        public string WalletSubTextTop => BankName;

        [JsonIgnore]
        public string WalletSubTextBottom { get; set; }

        [JsonIgnore]
        public bool SubTextTopHidden => string.IsNullOrEmpty(WalletSubTextTop);

        [JsonIgnore]
        public bool SubTextBottomHidden => string.IsNullOrEmpty(WalletSubTextBottom);

        [JsonIgnore]
        public string ImageUrl { get; set; }

        [JsonIgnore]
        public System.Windows.Input.ICommand ClickCommand { get; set; }

        /// <summary>The wallet as a saved payment account of the profile.</summary>
        [JsonIgnore]
        public string ProfilePaymentAccountId => WalletId;

        public string ProfileAddressId { get; set; }

        public string ProfileCardId { get; set; }

        public string ProfileId { get; set; }

        public string ProfileSiteId { get; set; }

        /// <summary>A debit card (paid through the card network), not a bank account.</summary>
        [JsonIgnore]
        public bool IsElectronicMethod => AccountType == PaymentMethodType.DebitCard;

        /// <summary>The wallet in one line: its name and the masked number.</summary>
        [JsonIgnore]
        public string DescriptionSingleLine => $"{AccountName} •••• {CardNumberLast4Digits}";

        /// <summary>A card that earns rewards; such wallets get the rewards notices.</summary>
        public bool IsRewards { get; set; }

        public bool IsCurrentPrimaryRewards { get; set; }

        /// <summary>The wallet payments use unless another is chosen.</summary>
        [JsonIgnore]
        public bool IsPrimary { get; set; }

        /// <summary>A bank account debited by electronic funds transfer.</summary>
        [JsonIgnore]
        public bool IsEFTWallet => !IsNotBank;

        /// <summary>A wallet kept for a term loan.</summary>
        [JsonIgnore]
        public bool IsTermLoanWallet { get; set; }
    }
}
