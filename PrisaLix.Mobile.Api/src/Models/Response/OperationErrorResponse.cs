using PrisaLix.Mobile.Api.Models.Services;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// The error body of a failed operation (appErrorCode, appErrorMessage).
    /// </summary>
    public sealed class OperationErrorResponse : ApiResponseError
    {
    }
}
