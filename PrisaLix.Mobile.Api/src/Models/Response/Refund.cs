/*
 * Models one refund. Its number is fixed at construction, and only the other fields can change
 * afterwards.
 */
using System;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class Refund
    {
        /// <summary>
        /// Held as a string, so leading zeros or non-digit characters in the payload are kept as
        /// sent.
        /// </summary>
        private string _accountNumber;
        private readonly string _refundNumber;
        private decimal _refundAmount;
        private DateTimeOffset _refundDate;
        private bool _isRefundActive;
        private string _refundStatus;
        private DateTimeOffset _refundExpireDate;

        /// <summary>
        /// This is the only constructor, so Json.NET calls it and fills refundNumber from the JSON
        /// key of the same name. It then sets the remaining properties through their setters.
        /// </summary>
        public Refund(string refundNumber)
        {
            _refundNumber = refundNumber;
        }

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            get => _accountNumber;
            set => _accountNumber = value;
        }

        /// <summary>
        /// Getter only, so the number cannot change after construction; serializing still writes it
        /// under refundNumber.
        /// </summary>
        [JsonProperty("refundNumber")]
        public string RefundNumber => _refundNumber;

        [JsonProperty("refundAmount")]
        public decimal RefundAmount
        {
            get => _refundAmount;
            set => _refundAmount = value;
        }

        [JsonProperty("refundDate")]
        public DateTimeOffset RefundDate
        {
            get => _refundDate;
            set => _refundDate = value;
        }

        [JsonProperty("isRefundActive")]
        public bool IsRefundActive
        {
            get => _isRefundActive;
            set => _isRefundActive = value;
        }

        [JsonProperty("refundStatus")]
        public string RefundStatus
        {
            get => _refundStatus;
            set => _refundStatus = value;
        }

        [JsonProperty("refundExpireDate")]
        public DateTimeOffset RefundExpireDate
        {
            get => _refundExpireDate;
            set => _refundExpireDate = value;
        }
    }
}
