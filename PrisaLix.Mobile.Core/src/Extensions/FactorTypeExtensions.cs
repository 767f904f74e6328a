using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class FactorTypeExtensions
    {
        /// <summary>
        /// The resource key of the factor's title: "FactorType_Email", "FactorType_Sms"...
        /// </summary>
        public static string GetLocalizationCode(this FactorType factorType) => $"{nameof(FactorType)}_{factorType}";

        /// <summary>
        /// An authenticator app's factor, as opposed to a code sent by SMS, email or phone call.
        /// </summary>
        public static bool IsAuthenticator(this FactorType factorType) => factorType == FactorType.Authenticator;
    }
}
