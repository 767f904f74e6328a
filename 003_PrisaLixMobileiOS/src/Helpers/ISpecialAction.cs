using System;
using System.Threading.Tasks;
using LocalAuthentication;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// An action that, with biometric sign-in on, is run only once the user has passed the
    /// biometric check.
    /// </summary>
    public interface ISpecialAction
    {
        static void HandleBiometricAuth(bool biometricsEnabled, bool biometricsAllowPrerun, Func<Task> action)
        {
            if (!biometricsEnabled || biometricsAllowPrerun)
            {
                action();
                return;
            }

            new LAContext().EvaluatePolicy(LAPolicy.DeviceOwnerAuthenticationWithBiometrics, string.Empty, (success, error) =>
            {
                if (success)
                {
                    action();
                }
            });
        }
    }
}
