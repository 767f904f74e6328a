/*
 * Adds an unauthorized app error code to APIException, assignable only inside this partial class.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class UnauthorizedException : APIException
    {
        #region Properties

        public UnauthorizedAppErrorCode AppErrorCode { get; private set; }

        #endregion Properties
    }
}
