/*
 * Carries one loan account's figures and dates as a JSON body through Newtonsoft attributes. Each
 * property maps straight to its private field, with no checks or derived values. Instances are
 * gathered in the Accounts list of LETokenRequest, so each property here becomes a member of every
 * object in that array.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class Account
    {
        private string _accountNumber;
        private DateTimeOffset? _accountMaturityDate;
        /// <summary>
        /// Value-type fields start at 0, so an account that is never filled in still writes
        /// daysDelinquent as 0 instead of leaving it out.
        /// </summary>
        private long _daysDelinquent;
        private DateTimeOffset? _futurePaymentDate;
        private DateTimeOffset? _lastPaymentPostDate;
        private DateTimeOffset? _nextPaymentDueDate;
        private DateTimeOffset? _paymentDate;
        private PhoneInfo _phoneInfo;
        private ProductType _productType;
        private string _resolutionCode;
        private string _roleCode;
        /// <summary>
        /// Held as a whole number with no scale or currency applied here, so its unit is whatever
        /// the caller supplies.
        /// </summary>
        private long _totalAmountDue;
        private Vehicle _vehicle;
        private bool _webPayIndicator;

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        /// <summary>
        /// The nullable dates are written as JSON null when unset, because only NextPaymentDueDate
        /// opts out of null output.
        /// </summary>
        [JsonProperty("accountMaturityDate")]
        public DateTimeOffset? AccountMaturityDate
        {
            get => _accountMaturityDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountMaturityDate = value;
        }

        [JsonProperty("daysDelinquent")]
        public long DaysDelinquent
        {
            get => _daysDelinquent;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _daysDelinquent = value;
        }

        [JsonProperty("futurePaymentDate")]
        public DateTimeOffset? FuturePaymentDate
        {
            get => _futurePaymentDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _futurePaymentDate = value;
        }

        [JsonProperty("lastPaymentPostDate")]
        public DateTimeOffset? LastPaymentPostDate
        {
            get => _lastPaymentPostDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _lastPaymentPostDate = value;
        }

        /// <summary>
        /// NullValueHandling.Ignore drops the nextPaymentDueDate key entirely when this is null, so
        /// a consumer sees a missing key rather than a null date.
        /// </summary>
        [JsonProperty("nextPaymentDueDate", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? NextPaymentDueDate
        {
            get => _nextPaymentDueDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _nextPaymentDueDate = value;
        }

        [JsonProperty("paymentDate")]
        public DateTimeOffset? PaymentDate
        {
            get => _paymentDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentDate = value;
        }

        /// <summary>
        /// Nested object from the response models namespace; when null it is written as JSON null.
        /// </summary>
        [JsonProperty("phoneInfo")]
        public PhoneInfo PhoneInfo
        {
            get => _phoneInfo;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _phoneInfo = value;
        }

        /// <summary>
        /// Typed as the ProductType enum, while CustomInfo sends its productType key as free text.
        /// </summary>
        [JsonProperty("productType")]
        public ProductType ProductType
        {
            get => _productType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _productType = value;
        }

        [JsonProperty("resolutionCode")]
        public string ResolutionCode
        {
            get => _resolutionCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _resolutionCode = value;
        }

        [JsonProperty("roleCode")]
        public string RoleCode
        {
            get => _roleCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _roleCode = value;
        }

        [JsonProperty("totalAmountDue")]
        public long TotalAmountDue
        {
            get => _totalAmountDue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _totalAmountDue = value;
        }

        [JsonProperty("vehicle")]
        public Vehicle Vehicle
        {
            get => _vehicle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _vehicle = value;
        }

        /// <summary>
        /// A bool starts as false, so an unset instance sends false.
        /// </summary>
        [JsonProperty("webPayIndicator")]
        public bool WebPayIndicator
        {
            get => _webPayIndicator;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _webPayIndicator = value;
        }
    }
}
