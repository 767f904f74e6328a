/*
 * Base exception for failed API calls, carrying the HTTP status and optionally the raw response
 * body or a parsed ApiResponseError. Each Is... property tests the stored status against one code,
 * so for 429 or any other unlisted code they are all false.
 */
using System;
using System.Net;
using PrisaLix.Mobile.Api.Models.Services;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public class APIException : Exception
    {
        #region Properties

        public HttpStatusCode HttpStatusCode { get; private set; }
        /// <summary>
        /// The numeric value of the status; NotFound gives 404.
        /// </summary>
        public int HttpCode => (int)HttpStatusCode;
        public string ResponseContent { get; private set; }
        public ApiResponseError ResponseError { get; private set; }

        public bool IsBadRequestError => HttpStatusCode == HttpStatusCode.BadRequest;
        public bool IsUnauthorizedError => HttpStatusCode == HttpStatusCode.Unauthorized;
        public bool IsForbiddenError => HttpStatusCode == HttpStatusCode.Forbidden;
        public bool IsNotFoundError => HttpStatusCode == HttpStatusCode.NotFound;
        public bool IsInternalServerError => HttpStatusCode == HttpStatusCode.InternalServerError;
        public bool IsServiceUnavailableError => HttpStatusCode == HttpStatusCode.ServiceUnavailable;
        public bool IsTimeoutError => HttpStatusCode == HttpStatusCode.RequestTimeout;

        #endregion Properties

        #region Constructors

        public APIException(HttpStatusCode httpCode)
        {
            HttpStatusCode = httpCode;
        }

        /// <summary>
        /// ResponseError is set only here and ResponseContent only by the string constructors;
        /// whichever is not set stays null.
        /// </summary>
        public APIException(HttpStatusCode httpCode, ApiResponseError responseError)
        {
            HttpStatusCode = httpCode;
            ResponseError = responseError;
        }

        public APIException(HttpStatusCode httpCode, string response)
        {
            HttpStatusCode = httpCode;
            ResponseContent = response;
        }

        /// <summary>
        /// Only this constructor passes a message and inner exception to Exception; the others
        /// leave Message as the base default.
        /// </summary>
        public APIException(HttpStatusCode httpCode, string response, string message, Exception inner)
            : base(message, inner)
        {
            HttpStatusCode = httpCode;
            ResponseContent = response;
        }

        #endregion Constructors
    }
}
