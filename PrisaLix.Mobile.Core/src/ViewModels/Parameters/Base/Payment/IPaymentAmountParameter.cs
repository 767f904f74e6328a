/*
 * Flag for whether principal payments should be shown.
 */
namespace PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment
{
    public interface IPaymentAmountParameter
    {
        bool ShowPrincipalPayments { get; }
    }
}
