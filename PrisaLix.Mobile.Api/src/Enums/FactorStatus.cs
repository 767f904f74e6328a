/*
 * Setup stage of a verification factor; the zero default is NotSetup.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum FactorStatus
    {
        NotSetup,
        PendingActivation,
        Active
    }
}
