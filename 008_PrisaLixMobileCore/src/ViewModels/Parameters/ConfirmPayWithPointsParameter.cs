using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Parameter of the pay-with-points confirmation screen.
    /// </summary>
    public sealed class ConfirmPayWithPointsParameter : BaseConfirmPaymentParameter
    {
    }
}
