/*
 * Groups fee and due details as a flat JSON object of strings and one optional date, with no
 * checks on any value.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class CustomInfo
    {
        private string _feeState;
        private string _amountDue;
        private DateTimeOffset? _dueDate;
        private string _warehouseCode;
        private string _productType;

        [JsonProperty("feeState")]
        public string FeeState
        {
            get => _feeState;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _feeState = value;
        }

        /// <summary>
        /// The amount goes out as text, unlike the long TotalAmountDue on Account, so any
        /// formatting is left to whoever sets it.
        /// </summary>
        [JsonProperty("amountDue")]
        public string AmountDue
        {
            get => _amountDue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _amountDue = value;
        }

        /// <summary>
        /// Null when unset, and written as null because no NullValueHandling is set here.
        /// </summary>
        [JsonProperty("dueDate")]
        public DateTimeOffset? DueDate
        {
            get => _dueDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _dueDate = value;
        }

        [JsonProperty("warehouseCode")]
        public string WarehouseCode
        {
            get => _warehouseCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _warehouseCode = value;
        }

        /// <summary>
        /// A plain string, so any text is accepted, not only the members of the ProductType enum
        /// used on Account.
        /// </summary>
        [JsonProperty("productType")]
        public string ProductType
        {
            get => _productType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _productType = value;
        }
    }
}
