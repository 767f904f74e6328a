/*
 * Describes a debit for a payment. It is either filled field by field or built from a Wallet,
 * whose routing and account it copies while fixing the other three values.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class DebitInfo
    {
        private string _reccuringScheduleType;
        private string _debitRouting;
        private string _debitAccount;
        /// <summary>
        /// Nullable, so a DebitInfo made with the parameterless constructor sends null for both
        /// type fields until they are set.
        /// </summary>
        private PaymentMethodType? _transType;
        private PaymentType? _paymentType;

        /// <summary>
        /// The JSON key matches the property name letter for letter, and changing either spelling
        /// changes what is sent.
        /// </summary>
        [JsonProperty("reccuringScheduleType")]
        public string ReccuringScheduleType
        {
            get => _reccuringScheduleType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _reccuringScheduleType = value;
        }

        [JsonProperty("debitRouting")]
        public string DebitRouting
        {
            get => _debitRouting;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitRouting = value;
        }

        [JsonProperty("debitAccount")]
        public string DebitAccount
        {
            get => _debitAccount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitAccount = value;
        }

        [JsonProperty("transType")]
        public PaymentMethodType? TransType
        {
            get => _transType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _transType = value;
        }

        [JsonProperty("paymentType")]
        public PaymentType? PaymentType
        {
            get => _paymentType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentType = value;
        }

        public DebitInfo()
        {
        }

        /// <summary>
        /// Reads wallet without a check, so a null wallet throws a NullReferenceException.
        /// </summary>
        public DebitInfo(Wallet wallet)
        {
            _reccuringScheduleType = "not_recurring";
            _debitRouting = wallet.DebitRouting;
            _debitAccount = wallet.DebitAccount;
            _transType = PaymentMethodType.ACHC;
            // Enums.PaymentType is written out in full because inside this class the bare name
            // PaymentType refers to the property, not to the enum type.
            _paymentType = Enums.PaymentType.FullBalance;
        }
    }
}
