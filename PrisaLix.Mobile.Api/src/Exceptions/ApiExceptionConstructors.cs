/*
 * Gives each status exception two constructors: one takes a parsed ApiResponseError, the other the
 * raw body text, and each passes its own fixed status to the base. HandleErrorResponse in
 * BaseService picks between them by whether the body parses as an error object. The parsed form
 * casts the body's numeric appErrorCode to the type's own code enum, a missing code becoming 0,
 * which is Unknown. The 503 exception also sets IsAPIOffline.
 */
using System.Net;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Services;

namespace PrisaLix.Mobile.Api.Exceptions
{
    // Constructors of the status exceptions: each takes the parsed error body when there is one
    // (its appErrorCode becomes AppErrorCode), else the raw body.
    public sealed partial class BadRequestException
    {
        public BadRequestException(ApiResponseError responseError, ModelValidationResponseError modelValidationResponseError = null) : base(HttpStatusCode.BadRequest, responseError)
        {
            // A number with no member, say 7, is kept as the unnamed value 7 rather than Unknown,
            // so a switch on AppErrorCode sends it to any default branch.
            AppErrorCode = (BadRequestAppErrorCode)(responseError.AppErrorCode ?? 0);
            // Null unless the caller passes the field-level validation body; HandleErrorResponse
            // tries to parse one from the same body text.
            ModelValidationResponseError = modelValidationResponseError;
        }

        /// <summary>
        /// Raw-body form, used when the body is blank or doesn't parse; this constructor sets no
        /// code and no validation body.
        /// </summary>
        public BadRequestException(string response) : base(HttpStatusCode.BadRequest, response) { }
    }

    public sealed partial class UnauthorizedException
    {
        public UnauthorizedException(ApiResponseError responseError) : base(HttpStatusCode.Unauthorized, responseError) => AppErrorCode = (UnauthorizedAppErrorCode)(responseError.AppErrorCode ?? 0);

        public UnauthorizedException(string response) : base(HttpStatusCode.Unauthorized, response) { }
    }

    public sealed partial class ForbiddenException
    {
        public ForbiddenException(ApiResponseError responseError) : base(HttpStatusCode.Forbidden, responseError) => AppErrorCode = (ForbiddenAppErrorCode)(responseError.AppErrorCode ?? 0);

        public ForbiddenException(string response) : base(HttpStatusCode.Forbidden, response) { }
    }

    public sealed partial class NotFoundException
    {
        public NotFoundException(ApiResponseError responseError) : base(HttpStatusCode.NotFound, responseError) => AppErrorCode = (NotFoundAppErrorCode)(responseError.AppErrorCode ?? 0);

        public NotFoundException(string response) : base(HttpStatusCode.NotFound, response) { }
    }

    public sealed partial class TooManyRequestsException
    {
        public TooManyRequestsException(ApiResponseError responseError) : base(Constants.ApiConstants.TooManyRequests, responseError) => AppErrorCode = (TooManyRequestsAppErrorCode)(responseError.AppErrorCode ?? 0);

        public TooManyRequestsException(string response) : base(Constants.ApiConstants.TooManyRequests, response) { }
    }

    public sealed partial class InternalServerErrorException
    {
        public InternalServerErrorException(ApiResponseError responseError) : base(HttpStatusCode.InternalServerError, responseError) => AppErrorCode = (InternalServerErrorCode)(responseError.AppErrorCode ?? 0);

        public InternalServerErrorException(string response) : base(HttpStatusCode.InternalServerError, response) { }
    }

    public sealed partial class ServiceUnavailableException
    {
        public ServiceUnavailableException(ApiResponseError responseError) : base(HttpStatusCode.ServiceUnavailable, responseError)
        {
            AppErrorCode = (ServiceUnavailableAppErrorCode)(responseError.AppErrorCode ?? 0);
            // Both 503 constructors set IsAPIOffline, so callers can tell an outage from other
            // failures whether or not the body parsed.
            IsAPIOffline = true;
        }

        public ServiceUnavailableException(string response) : base(HttpStatusCode.ServiceUnavailable, response) => IsAPIOffline = true;
    }
}
