/*
 * Declares device preferences that can only be set: the saved email and whether to remember it,
 * biometrics flags, instance ID and device token, and which screens and promos to show or hide.
 */
namespace PrisaLix.Mobile.Api.Stores
{
    /// <summary>
    /// Device-level preferences, kept through sign-out.
    /// </summary>
    public interface IDeviceStore
    {
        bool SkipDebitDisclaimerScreen { set; }
        string EmailAddress { set; }
        bool RememberEmailAddress { set; }
        bool LegacyBiometricsUsed { set; }
        bool BiometricsUsed { set; }
        string InstanceID { set; }
        string DeviceToken { set; }
        bool HidePaperlessPromo { set; }
        bool ShowOnboardingScreen { set; }
        bool ShowNewUserScreens { set; }
        bool ShowNewLoginScreen { set; }
    }
}
