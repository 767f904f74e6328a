/*
 * Outcome of a biometric authentication attempt, numbered 0 to 7. Unknown is 0, so an unset value
 * reads as Unknown.
 */
using System;

namespace PrisaLix.Mobile.Core.Enums
{
    [Flags]
    public enum BiometricAuthenticationResultStatus
    {
        Unknown         = 0,
        Succeeded       = 1,
        Failed          = 2,
        Canceled        = 3,
        TooManyAttempts = 4,
        NotAvailable    = 5,
        AccessDenied    = 6,
        BiometricChangeDetected = 7
    }
}
