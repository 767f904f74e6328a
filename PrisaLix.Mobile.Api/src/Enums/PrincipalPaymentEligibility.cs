/*
 * Whether a principal payment is allowed; the zero default is NotEligible.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum PrincipalPaymentEligibility
    {
        NotEligible,
        Eligible
    }
}
