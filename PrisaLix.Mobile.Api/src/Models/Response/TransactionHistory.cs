/*
 * Models one posted loan transaction read from the server, together with a breakdown into typed
 * amounts held in TransactionTypeDetail entries. The bound fields come straight from the JSON
 * keys. The ignored read-only members compute display values from those fields on every read, such
 * as the currency text, the transaction type, and sums over the detail list by type. The ignored
 * settable members are never filled from the payload. TransactionReceipt and TransactionTypeDetail
 * are the element types of the two lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Extensions;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class TransactionHistory
    {
        private string _checkNumber;
        private long _externalSequenceNumber;
        private long _internalSequenceNumber;
        /// <summary>
        /// Non-nullable numbers and dates default to zero or MinValue when their keys are missing.
        /// </summary>
        private decimal _principalBalanceAfterPosting;
        private long _reverseCode;
        private decimal _totalTransactionAmount;
        private string _transactionCode;
        private DateTimeOffset _transactionEffectiveDate;
        private DateTimeOffset _transactionOriginalProcessDate;
        private DateTimeOffset _transactionProcessDate;
        private string _transactionRsnCode;
        private string _transactionShortDescription;
        private string _transactionTypeCode;
        private List<TransactionTypeDetail> _transactionTypeDetail;

        [JsonProperty("checkNumber")]
        public string CheckNumber
        {
            get => _checkNumber;
            set => _checkNumber = value;
        }

        [JsonProperty("externalSequenceNumber")]
        public long ExternalSequenceNumber
        {
            get => _externalSequenceNumber;
            set => _externalSequenceNumber = value;
        }

        [JsonProperty("internalSequenceNumber")]
        public long InternalSequenceNumber
        {
            get => _internalSequenceNumber;
            set => _internalSequenceNumber = value;
        }

        [JsonProperty("principalBalanceAfterPosting")]
        public decimal PrincipalBalanceAfterPosting
        {
            get => _principalBalanceAfterPosting;
            set => _principalBalanceAfterPosting = value;
        }

        [JsonProperty("reverseCode")]
        public long ReverseCode
        {
            get => _reverseCode;
            set => _reverseCode = value;
        }

        /// <summary>
        /// Bound from the abbreviated key totalTransAmt. The other trans-prefixed keys below use
        /// the same short form and must match the payload as written.
        /// </summary>
        [JsonProperty("totalTransAmt")]
        public decimal TotalTransactionAmount
        {
            get => _totalTransactionAmount;
            set => _totalTransactionAmount = value;
        }

        [JsonProperty("transCode")]
        public string TransactionCode
        {
            get => _transactionCode;
            set => _transactionCode = value;
        }

        [JsonProperty("transEffectiveDate")]
        public DateTimeOffset TransactionEffectiveDate
        {
            get => _transactionEffectiveDate;
            set => _transactionEffectiveDate = value;
        }

        [JsonProperty("transOrgProcessDate")]
        public DateTimeOffset TransactionOriginalProcessDate
        {
            get => _transactionOriginalProcessDate;
            set => _transactionOriginalProcessDate = value;
        }

        [JsonProperty("transProcessDate")]
        public DateTimeOffset TransactionProcessDate
        {
            get => _transactionProcessDate;
            set => _transactionProcessDate = value;
        }

        [JsonProperty("transRsnCode")]
        public string TransactionRsnCode
        {
            get => _transactionRsnCode;
            set => _transactionRsnCode = value;
        }

        [JsonProperty("transShortDesc")]
        public string TransactionShortDescription
        {
            get => _transactionShortDescription;
            set => _transactionShortDescription = value;
        }

        [JsonProperty("transTypeCode")]
        public string TransactionTypeCode
        {
            get => _transactionTypeCode;
            set => _transactionTypeCode = value;
        }

        /// <summary>
        /// Null when the key is absent, in which case the interest, principal and other-charge sums
        /// below all give 0.
        /// </summary>
        [JsonProperty("transactionTypeDetail")]
        public List<TransactionTypeDetail> TransactionTypeDetail
        {
            get => _transactionTypeDetail;
            set => _transactionTypeDetail = value;
        }

        [JsonIgnore]
        public string TransactionId
        {
            // Uses the internal sequence number, not the external one, so 12345 becomes "12345".
            get => $"{_internalSequenceNumber}";
        }

        // Read by the transaction detail screen: the total, its type and its breakdown.
        [JsonIgnore]
        public string FormattedAmount => _totalTransactionAmount.ToString("C2");

        /// <summary>
        /// Nullable only in type: it wraps a non-nullable field, so neither this nor
        /// RemainingPrincipal ever returns null.
        /// </summary>
        [JsonIgnore]
        public decimal? TransactionAmount => _totalTransactionAmount;

        [JsonIgnore]
        public decimal? RemainingPrincipal => _principalBalanceAfterPosting;

        /// <summary>
        /// Computed on each read from the type code by the GetTransactionType extension.
        /// </summary>
        [JsonIgnore]
        public TransactionType TransactionHistoryType => _transactionTypeCode.GetTransactionType();

        /// <summary>
        /// Sums the detail amounts whose type is INTEREST in any case, so "interest" and "Interest"
        /// both count. Two such entries of 10 and 5 give 15.
        /// </summary>
        [JsonIgnore]
        public decimal AmoInt => DetailAmount("INTEREST");

        [JsonIgnore]
        public decimal AmoPrinc => DetailAmount("PRINCIPAL");

        /// <summary>
        /// Covers everything in the breakdown that is neither interest nor principal. Example:
        /// details of INTEREST 20, PRINCIPAL 100 and one other of 5 sum to 125, and 125 - 20 - 100
        /// = 5. The total comes from the details, not from TotalTransactionAmount, so the two can
        /// differ.
        /// </summary>
        [JsonIgnore]
        public decimal UnAppliedOtherCharges => (_transactionTypeDetail?.Sum(d => d.Amount) ?? 0) - AmoInt - AmoPrinc;

        /// <summary>
        /// These settable values, like Receipt, T and FormattedTXN below, are not bound to the
        /// payload and stay null until code sets them.
        /// </summary>
        [JsonIgnore]
        public decimal? AmountMonthlyPayment { get; set; }

        [JsonIgnore]
        public decimal? UnAppliedPrincipal { get; set; }

        [JsonIgnore]
        public decimal? OverdueFees { get; set; }

        [JsonIgnore]
        public decimal? TotalDueMonthlyPayment { get; set; }

        [JsonIgnore]
        public decimal? AmoTrxn { get; set; }

        [JsonIgnore]
        public List<TransactionReceipt> Receipt { get; set; }

        [JsonIgnore]
        public List<string> T { get; set; }

        [JsonIgnore]
        public string FormattedTXN { get; set; }

        /// <summary>
        /// Filters the details by type name ignoring case and sums the matches. If the list is
        /// null, ?. short-circuits the whole chain and ?? turns the result into 0; when nothing
        /// matches, the sum is also 0.
        /// </summary>
        private decimal DetailAmount(string transactionType) =>
            _transactionTypeDetail?.Where(d => string.Equals(d.TransactionType, transactionType, StringComparison.OrdinalIgnoreCase)).Sum(d => d.Amount) ?? 0;
    }

    /// <summary>
    /// One receipt line of a transaction.
    /// </summary>
    public sealed class TransactionReceipt
    {
        public decimal? TotLd { get; set; }
    }

    /// <summary>
    /// One typed part of a transaction's amount; the parent sums Amount over these entries by
    /// TransactionType.
    /// </summary>
    public sealed class TransactionTypeDetail
    {
        private decimal _amount;
        private bool _payableByCustomer;
        private string _transactionType;
        private string _transactionTypeCategory;
        private string _transactionTypeDescription;

        [JsonProperty("amount")]
        public decimal Amount
        {
            get => _amount;
            set => _amount = value;
        }

        /// <summary>
        /// The key must stay spelled as written here for the flag to bind; when it is absent the
        /// flag defaults to false.
        /// </summary>
        [JsonProperty("paybleByCustomer")]
        public bool PayableByCustomer
        {
            get => _payableByCustomer;
            set => _payableByCustomer = value;
        }

        [JsonProperty("transType")]
        public string TransactionType
        {
            get => _transactionType;
            set => _transactionType = value;
        }

        [JsonProperty("transTypeCategory")]
        public string TransactionTypeCategory
        {
            get => _transactionTypeCategory;
            set => _transactionTypeCategory = value;
        }

        [JsonProperty("transTypeDesc")]
        public string TransactionTypeDescription
        {
            get => _transactionTypeDescription;
            set => _transactionTypeDescription = value;
        }

        /// <summary>
        /// Computed on each read from the type name by the same GetTransactionType extension the
        /// parent applies to its type code.
        /// </summary>
        [JsonIgnore]
        public TransactionType TransactionTypeValue => _transactionType.GetTransactionType();
    }
}
