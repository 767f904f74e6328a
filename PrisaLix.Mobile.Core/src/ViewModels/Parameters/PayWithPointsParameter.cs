using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Adds the ZalvaVex response to the account carried by the base.
    /// </summary>
    public sealed class PayWithPointsParameter : BasePaymentParameter
    {
        private readonly ZalvaVexResponse zalvaVex;

        public PayWithPointsParameter(Account account, ZalvaVexResponse zalvaVex) : base(account) => this.zalvaVex = zalvaVex;

        public ZalvaVexResponse ZalvaVex => zalvaVex;
    }
}
