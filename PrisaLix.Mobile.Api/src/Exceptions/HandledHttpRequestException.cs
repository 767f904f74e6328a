using System;
using System.Net.Http;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Exceptions
{
    /// <summary>
    /// A reply with an unexpected status; ErrorBody reads its body.
    /// </summary>
    public sealed class HandledHttpRequestException : HttpRequestException
    {
        public HttpResponseMessage Response { get; }
        public Task<string> ErrorBody { get; }

        public HandledHttpRequestException(HttpResponseMessage response, string message, Task<string> errorBody = null)
            : base(message, null, response.StatusCode)
        {
            Response = response;
            ErrorBody = errorBody;
        }
    }

    /// <summary>
    /// An error status whose body is an OperationErrorResponse (or could not be read as one).
    /// </summary>
    public sealed class UnknownErrorException : Exception
    {
        public OperationErrorResponse Error { get; }

        public UnknownErrorException(OperationErrorResponse error) : base(error?.AppErrorMessage) => Error = error;

        public UnknownErrorException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// The server answered 408.
    /// </summary>
    public sealed class ServerTimeoutException : TimeoutException
    {
        public OperationErrorResponse Error { get; }

        public ServerTimeoutException(string message, OperationErrorResponse error) : base(message) => Error = error;

        public ServerTimeoutException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// A request model built with a blank required value; the message names the parameter.
    /// </summary>
    public class RequestValidationException : ArgumentException
    {
        public RequestValidationException(string paramName) : base($"{paramName} must not be blank.", paramName) { }
    }

    public sealed class AccountUnlinkRequestException : RequestValidationException
    {
        public AccountUnlinkRequestException(string paramName) : base(paramName) { }
    }

    public sealed class ActivateFactorRequestException : RequestValidationException
    {
        public ActivateFactorRequestException(string paramName) : base(paramName) { }
    }

    public sealed class EnrollFactorRequestException : RequestValidationException
    {
        public EnrollFactorRequestException(string paramName) : base(paramName) { }
    }

    public static class ExceptionExtensions
    {
        public const string ProcessedKey = "Processed";

        /// <summary>
        /// Marks the exception as already logged, so handlers further up need not log it again.
        /// </summary>
        public static void MarkProcessed(this Exception exception) => exception.Data[ProcessedKey] = true;
    }
}
