/*
 * Adds a bad-request app error code and a model validation error to APIException; their private
 * setters let only this partial class assign them.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Services;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class BadRequestException : APIException
    {
        #region Properties

        public BadRequestAppErrorCode AppErrorCode { get; private set; }
        public ModelValidationResponseError ModelValidationResponseError { get; private set; }

        #endregion Properties
    }
}
