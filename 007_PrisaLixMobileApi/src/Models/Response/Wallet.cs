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
    }
}
