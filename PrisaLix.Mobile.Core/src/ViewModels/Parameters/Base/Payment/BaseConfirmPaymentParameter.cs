namespace PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment
{
    /// <summary>
    /// Base for the parameters of the payment confirmation screens.
    /// </summary>
    public abstract class BaseConfirmPaymentParameter
    {
    }
}
