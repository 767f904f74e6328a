/*
 * Onboarding screen kinds, numbered 0 to 5 in declared order, with Welcome first.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum OnboardingScreenType
    {
        Welcome,
        MakePayments,
        AutoPay,
        Chat,
        Statements,
        Info
    }
}
