using System;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Factor Type Extensions.
    /// </summary>
    public static class MfaExtensions
    {
        /// <summary>
        /// Determines whether this instance is authenticator.
        /// </summary>
        /// <returns><c>true</c> if this instance is authenticator; otherwise, <c>false</c>.</returns>
        public static bool IsAuthenticator(this VerifyFactorResponse response)
            => response.VerifyFactorResult.Factors.Any(factor => factor.FactorType.IsAuthenticator());
    }
}
