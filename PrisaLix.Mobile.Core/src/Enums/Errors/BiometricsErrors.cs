/*
 * Biometric error kinds, such as a failed lookup of the saved password or wrong credentials.
 */
namespace PrisaLix.Mobile.Core.Enums.Errors
{
    public enum BiometricsErrors
    {
        SavedPasswordRetrievalError,
        BiometricsDisabled,
        IncorrectCredentials
    }
}
