/*
 * Finds one account in the primary user profile by its number and reads payment dates or a
 * maturity message from it.
 */
using System;
using System.Linq;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Utils;

namespace PrisaLix.Mobile.Api.Extensions
{
    public static class UserProfileExtensions
    {
        #region Public Methods

        public static DateTimeOffset? GetMostRecentPaymentDate(this AccountProfiles accountProfiles, long accountNumber)
        {
            // Any null along the chain, or no matching number, gives null; if several accounts
            // share the number, the first match wins.
            Account account = accountProfiles?.PrimaryUserProfile?.Accounts?
                                .Where(x => x.AccountNumber == accountNumber).FirstOrDefault();
            return account?.LastPaymentPostDate;
        }
        public static string GetMaturityDateMessage(this AccountProfiles accountProfiles, long accountNumber)
        {
            Account account = accountProfiles?.PrimaryUserProfile?.Accounts?
                                .Where(x => x.AccountNumber == accountNumber).FirstOrDefault();
            // Null when no account matches; otherwise the account's GetMaturityDateTimeOrDefault
            // result, with Defaults.MATURITY_DATE passed as the fallback.
            return account?.GetMaturityDateTimeOrDefault(Defaults.MATURITY_DATE);
        }

        /// <summary>
        /// Returns NextPaymentDate as is, with no fallback; a null account throws
        /// NullReferenceException.
        /// </summary>
        public static DateTimeOffset? NextPaymentDateTimeOrDefault(this Account account)
            => account.NextPaymentDate;

        #endregion Public Methods
    }
}
