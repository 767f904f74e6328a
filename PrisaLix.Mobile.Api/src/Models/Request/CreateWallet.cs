/*
 * Describes the JSON body for creating a wallet. Each property wraps one private field, and
 * Newtonsoft.Json writes it under the key in its JsonProperty attribute; only the setters carry
 * the NoInlining flag. Nothing checks or fills in values, so anything the caller leaves unset goes
 * out as null or, for the two non-nullable enums, as the enum's default.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Not sealed, because EditWallet derives from it and adds the wallet id.
    /// </summary>
    public class CreateWallet
    {
        /// <summary>
        /// The debit account and routing number travel as separate strings, with no check that both
        /// are present or that either is numeric.
        /// </summary>
        private string _debitAccount;
        private string _debitRouting;
        private PaymentType _paymentType;
        private PaymentMethodType? _accountType;
        private string _accountName;
        private string _accountNumber;
        private ProductType _productType;

        [JsonProperty("debitAccount")]
        public string DebitAccount
        {
            get => _debitAccount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitAccount = value;
        }

        [JsonProperty("debitRouting")]
        public string DebitRouting
        {
            get => _debitRouting;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitRouting = value;
        }

        /// <summary>
        /// EditWallet.IsTemporaryPayment compares this value with PaymentType.DC, so what is stored
        /// here also decides that flag on an edit.
        /// </summary>
        [JsonProperty("paymentType")]
        public PaymentType PaymentType
        {
            get => _paymentType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentType = value;
        }

        /// <summary>
        /// Nullable, so a wallet can be created without an account type. DebitInfo uses the same
        /// enum for its transType.
        /// </summary>
        [JsonProperty("accountType")]
        public PaymentMethodType? AccountType
        {
            get => _accountType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountType = value;
        }

        [JsonProperty("accountName")]
        public string AccountName
        {
            get => _accountName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountName = value;
        }

        /// <summary>
        /// Separate from DebitAccount, and nothing here keeps the two in step.
        /// </summary>
        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        [JsonProperty("productType")]
        public ProductType ProductType
        {
            get => _productType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _productType = value;
        }
    }
}
