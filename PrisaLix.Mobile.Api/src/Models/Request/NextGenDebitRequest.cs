/*
 * Flat JSON body for a debit payment request, built from nine settable string properties. There is
 * no constructor logic, so every field starts null and is filled by the caller; nothing here ties
 * the fields together or checks their content.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// All amounts here are strings, so the caller formats them. No numeric checks apply.
    /// </summary>
    public sealed class NextGenDebitRequest
    {
        /// <summary>
        /// A string here, whereas LinkAccount sends its account number as a long.
        /// </summary>
        private string _creditAccount;
        /// <summary>
        /// Free text, with no list of allowed language values enforced.
        /// </summary>
        private string _language;
        private string _emailAddress;
        private string _pastDueAmount;
        private string _debitAddress;
        /// <summary>
        /// Plain firstName and lastName keys, unlike the creditFirstName and creditLastName keys
        /// CustomerInfo uses for the same kind of data.
        /// </summary>
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// Nothing here compares this with PastDueAmount; both strings are sent as the caller wrote
        /// them, for example "120.00" and "40.00".
        /// </summary>
        private string _totalAmountDue;
        /// <summary>
        /// An arbitrary string passed through unchanged; this type gives it no meaning.
        /// </summary>
        private string _paymentNavigation;

        [JsonProperty("creditAccount")]
        public string CreditAccount
        {
            get => _creditAccount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditAccount = value;
        }

        [JsonProperty("language")]
        public string Language
        {
            get => _language;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _language = value;
        }

        /// <summary>
        /// Uses the camel-cased "emailAddress" key, the same as MfaRequest.
        /// </summary>
        [JsonProperty("emailAddress")]
        public string EmailAddress
        {
            get => _emailAddress;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _emailAddress = value;
        }

        /// <summary>
        /// Property names and JSON keys differ here: PastDueAmount maps to "pastDue". Rename one
        /// without the other and the key changes.
        /// </summary>
        [JsonProperty("pastDue")]
        public string PastDueAmount
        {
            get => _pastDueAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pastDueAmount = value;
        }

        /// <summary>
        /// DebitAddress maps to "debitAddress1", matching CustomerInfo.
        /// </summary>
        [JsonProperty("debitAddress1")]
        public string DebitAddress
        {
            get => _debitAddress;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitAddress = value;
        }

        [JsonProperty("firstName")]
        public string FirstName
        {
            get => _firstName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _firstName = value;
        }

        [JsonProperty("lastName")]
        public string LastName
        {
            get => _lastName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _lastName = value;
        }

        [JsonProperty("totalAmountDue")]
        public string TotalAmountDue
        {
            get => _totalAmountDue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _totalAmountDue = value;
        }

        [JsonProperty("paymentNavigation")]
        public string PaymentNavigation
        {
            get => _paymentNavigation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentNavigation = value;
        }
    }
}
