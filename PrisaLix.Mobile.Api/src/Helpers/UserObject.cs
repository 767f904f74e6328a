/*
 * Exposes the Preferences key under which the claims token is kept.
 */
using PrisaLix.Mobile.Api.Constants;

namespace PrisaLix.Mobile.Api.Helpers
{
    public static class UserObject
    {
        public const string ClaimsTokenKey = PreferenceKeys.ClaimsToken;
    }
}
