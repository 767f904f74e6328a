/*
 * Holds the signed-in session in static fields for the whole process: the tokens and their expiry,
 * the correlation id, the user profile, other responses and four per-key caches. The properties
 * simply read and write their backing fields. SaveTokens and SaveClaimsToken set the token fields
 * together, and ClearAll resets the session fields. BaseHttpClient calls SetNewCorrelationId and
 * copies the result into its request headers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using MvvmCross;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Authorization;

namespace PrisaLix.Mobile.Api.Stores
{
    public static class UserStore
    {
        private static AuthorizeToken _authenticationToken;
        private static string _accessToken, _refreshToken, _claimsToken;
        private static bool _isPaymentServiceAvailable;
        private static DateTime? _tokenExpiration;
        private static Guid _correlationId;
        private static UserProfileResponse _userProfile;
        private static ZalvaVexResponse _zalvaVex;
        private static RefundResponse _refundResponse;

        /// <summary>
        /// These dictionaries are readonly references, but their contents can still be changed and
        /// are shared by every caller.
        /// </summary>
        public static readonly Dictionary<string, AccountIndicators> AccountIndicatorsList = new Dictionary<string, AccountIndicators>();
        public static readonly Dictionary<string, RecurringPayment> RecurringPaymentInfo = new Dictionary<string, RecurringPayment>();
        public static readonly Dictionary<string, List<PaymentHistory>> PaymentHistory = new Dictionary<string, List<PaymentHistory>>();
        public static readonly Dictionary<string, List<TransactionHistory>> TransactionHistory = new Dictionary<string, List<TransactionHistory>>();

        public static AuthorizeToken AuthenticationToken { get => _authenticationToken; [MethodImpl(MethodImplOptions.NoInlining)] set => _authenticationToken = value; }
        public static string AccessToken { get => _accessToken; [MethodImpl(MethodImplOptions.NoInlining)] set => _accessToken = value; }
        public static bool IsPaymentServiceAvailable { get => _isPaymentServiceAvailable; [MethodImpl(MethodImplOptions.NoInlining)] set => _isPaymentServiceAvailable = value; }
        public static string RefreshToken { get => _refreshToken; [MethodImpl(MethodImplOptions.NoInlining)] set => _refreshToken = value; }
        public static string ClaimsToken { get => _claimsToken; [MethodImpl(MethodImplOptions.NoInlining)] set => _claimsToken = value; }
        public static DateTime? TokenExpiration { get => _tokenExpiration; [MethodImpl(MethodImplOptions.NoInlining)] set => _tokenExpiration = value; }
        /// <summary>
        /// BaseHttpClient reads this right after calling SetNewCorrelationId, so setting it
        /// directly changes only UserStore and leaves the header as it is.
        /// </summary>
        public static Guid CorrelationId { get => _correlationId; [MethodImpl(MethodImplOptions.NoInlining)] set => _correlationId = value; }
        public static UserProfileResponse UserProfile { get => _userProfile; [MethodImpl(MethodImplOptions.NoInlining)] set => _userProfile = value; }
        public static ZalvaVexResponse ZalvaVex { get => _zalvaVex; [MethodImpl(MethodImplOptions.NoInlining)] set => _zalvaVex = value; }
        public static RefundResponse RefundResponse { get => _refundResponse; [MethodImpl(MethodImplOptions.NoInlining)] set => _refundResponse = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearAll()
        {
            // ClearAll leaves _isPaymentServiceAvailable and _zalvaVex and all four dictionaries as
            // they were.
            _accessToken = _refreshToken = _claimsToken = null;
            // Afterwards readers get null for the tokens, the profile and the refund response, and
            // TokenExpiration has no value.
            _authenticationToken = null;
            _tokenExpiration = null;
            _correlationId = Guid.Empty;
            _userProfile = null;
            _refundResponse = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNewCorrelationId(Guid? correlationId = default(Guid?))
        {
            // A Guid that is passed in is kept as it is; omitting it or passing null creates a
            // fresh one.
            CorrelationId = correlationId ?? Guid.NewGuid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveTokens(AuthorizeToken authToken, DateTime tokenExpiration, string claimsToken = null)
        {
            // Assigned before its fields are read, so a null authToken throws at the next line
            // with AuthenticationToken already null and the other token fields unchanged.
            AuthenticationToken = authToken;
            RefreshToken = authToken.RefreshToken;
            AccessToken = authToken.AccessToken;
            // An omitted claimsToken stores null and replaces any claims token saved before.
            ClaimsToken = claimsToken;
            // ToUniversalTime shifts Local and Unspecified values from device time and leaves Utc
            // values as they are; for example, 10:00 local on a UTC+2 device is stored as 08:00
            // UTC.
            TokenExpiration = tokenExpiration.ToUniversalTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveClaimsToken(string claimsToken)
        {
            // Changes only the claims token; the other token fields keep their values.
            ClaimsToken = claimsToken;
        }
    }
}
