/*
 * Adds a forbidden app error code to APIException, assignable only inside this partial class.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class ForbiddenException : APIException
    {
        #region Properties

        public ForbiddenAppErrorCode AppErrorCode { get; private set; }

        #endregion Properties
    }
}
