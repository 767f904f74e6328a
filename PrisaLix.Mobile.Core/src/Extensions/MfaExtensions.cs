using System;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Authorization;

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
        public static bool IsAuthenticator(this LoginResponse response)
            => response.OktaData.Factors.Any(factor => factor.FactorType.IsAuthenticator());
    }
}
