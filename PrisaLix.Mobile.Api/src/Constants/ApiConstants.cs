/*
 * Holds the API layer's shared constants: timeouts and retry settings, day-count thresholds, date
 * and time format strings, MIME types, request header names, platform names and timing values. All
 * are const except SOCKET_TIMEOUT, which is static readonly because a TimeSpan cannot be a
 * compile-time constant; each const value is copied into the calling code when that code is
 * compiled.
 */
using System;
using System.Net;
using NodaTime;

namespace PrisaLix.Mobile.Api.Constants
{
    public static class ApiConstants
    {
        #region Constants

        public const int RETRY_POLICY_DELAY = 200;
        /// <summary>
        /// 5 * 60 gives 300 seconds.
        /// </summary>
        public const int INACTIVITY_TIMEOUT_IN_SECS = 5 * 60;

        public const int SOCKET_TIMEOUT_SECS = 80;
        /// <summary>
        /// 80 * 1000 gives 80000 milliseconds, derived from SOCKET_TIMEOUT_SECS so the two stay in
        /// step.
        /// </summary>
        public const int SOCKET_TIMEOUT_MSSECS = SOCKET_TIMEOUT_SECS * 1000;
        /// <summary>
        /// The days, hours, minutes, seconds constructor takes 80 seconds and normalizes it to 1
        /// minute 20 seconds.
        /// </summary>
        public static readonly TimeSpan SOCKET_TIMEOUT = new TimeSpan(0, 0, 0, SOCKET_TIMEOUT_SECS);
        public const int DEFAULT_MAX_RETRIES = 1;
        public const float DEFAULT_BACKOFF_MULT = 1f;
        public const int MIN_DAYS_DELINQUENT_TO_HIDE_MESSAGING = 30;
        public const int MIN_DAYS_TO_HIDE_DEFERMENT = 45;
        public const int MIN_DAYS_TO_SHOW_CURRENT_DUE_AMOUNT = 30;

        #endregion Constants

        #region Date Format

        public const string DATE_FORMAT = "MM/dd/yyyy";
        public const string DATE_FORMAT_MONTH_YEAR = "MMMM yyyy";
        public const string DATE_FORMAT_MONTH_YEAR_SHORT = "MM/yyyy";
        public const string DATE_FORMAT_PAYMENTS = "MMMM dd, yyyy";
        public const string DATE_FORMAT_PAYMENT_DETAIL = "M/d/yyyy";
        public const string DATE_FORMAT_SHORT_DATE = "MMM d";
        public const string DATE_FORMAT_SHORT_DATE_WITH_YEAR = "MMM d, yyyy";
        /// <summary>
        /// Every separator is quoted, so it is written as given whatever the current culture's date
        /// or time separator is.
        /// </summary>
        public const string DATE_FORMAT_JSON = "yyyy'-'MM'-'dd'T'HH':'mm':'ss";
        public const string DATE_FORMAT_PAYMENT_JSON = "yyyy-MM-ddTHH:mm:ssZ";
        public const string DATE_FORMAT_FILENAME = "yyyyMMddHHmmss";
        /// <summary>
        /// TimeSpan custom formats need the colon escaped; 95 seconds formats as 01:35.
        /// </summary>
        public const string TIMESPAN_FORMAT_MINUTES_AND_SECONDS = @"mm\:ss";

        #endregion Date Format

        #region Login

        public const int LOGIN_ATTEMPTS_MAX = 5;

        #endregion Login

        #region Mime Types & Encodings

        public const string JSON_FORMAT = "application/json";
        public const string URL_ENCODED_CONTENT_TYPE = "application/x-www-form-urlencoded";
        public const string HTML_MIME = "text/html";
        public const string PDF_MIME = "application/pdf";

        #endregion Mime Types & Encodings

        #region Vehicle

        /// <summary>
        /// The public recall look-up of a vehicle; {0} is its VIN.
        /// </summary>
        public const string RECALL_LOOKUP_URL = "https://www.nhtsa.gov/recalls?vin={0}";

        #endregion Vehicle

        #region HTTP Request Headers

        public const string CLIENT_ID = "YOUR_CLIENT_ID";

        public const string HEADER_CLIENT_ID_KEY = "GALROTEC-Client-ID";
        public const string HEADER_CLIENT_ID_IOS = "YOUR_IOS_CLIENT_ID";
        public const string HEADER_CLIENT_ID_ANDROID = "YOUR_ANDROID_CLIENT_ID";
        public const string HEADER_DOMAIN_KEY = "Domain";
        public const string HEADER_CORRELATION_ID = "CorrelationId";
        public const string HEADER_TRANSACTION_ID = "TransactionId";
        public const string HEADER_CLAIMS_TOKEN = "ClaimsToken";
        public const string HEADER_USER_AGENT_KEY = "User-Agent";

        #endregion HTTP Request Headers

        #region Platform

        public const string Platform_IOS = "iOS";
        public const string Platform_Android = "Android";

        #endregion Platform

        #region Theming

        public const string EXTRANET = "EXTRANET";

        #endregion Theming

        #region API

        public const int MockAPIResponseDelay = 1000;
        /// <summary>
        /// An IANA zone id, the form NodaTime's tzdb provider looks up, not a Windows zone name.
        /// </summary>
        public const string CentralStandardTimeZoneId = "America/Chicago";
        public const int DisableResendEmailMfaSecondsForDelay = 10;
        public const int DisableResendSmsMfaSecondsForDelay = 30;

        /// <summary>
        /// Negative: adding it to a time gives a moment 60 seconds earlier.
        /// </summary>
        public const int RefreshTokenAdjustmentInSeconds = -60;
        /// <summary>
        /// Cast from 429 so the code can be compared like the enum's named members.
        /// </summary>
        public const HttpStatusCode TooManyRequests = (HttpStatusCode)429;
        
        #endregion API
    }
}
