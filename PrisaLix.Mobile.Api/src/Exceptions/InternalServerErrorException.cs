/*
 * Adds an internal server error code to APIException, assignable only inside this partial class.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class InternalServerErrorException : APIException
    {
        #region Properties

        public InternalServerErrorCode AppErrorCode { get; private set; }

        #endregion Properties
    }
}
