using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// The payment amounts a customer may pay.
    /// </summary>
    public sealed class GetAvailablePaymentAmountsResponse
    {
        public List<AvailablePaymentAmount> Options { get; set; } = new List<AvailablePaymentAmount>();
    }

    public sealed class AvailablePaymentAmount
    {
        public decimal? Amount { get; set; }
    }
}
