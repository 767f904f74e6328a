/*
 * Adds a too-many-requests app error code to APIException, assignable only inside this partial
 * class.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class TooManyRequestsException : APIException
    {
        #region Properties

        public TooManyRequestsAppErrorCode AppErrorCode { get; private set; }

        #endregion Properties
    }
}
