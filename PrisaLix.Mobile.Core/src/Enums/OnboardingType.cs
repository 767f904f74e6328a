/*
 * Which onboarding to run; None is 0 and means no onboarding.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum OnboardingType
    {
        None,
        NewUser,
        OktaLogin
    }
}
