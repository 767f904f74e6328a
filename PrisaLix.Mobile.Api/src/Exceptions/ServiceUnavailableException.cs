/*
 * Adds an app error code and an offline flag to APIException; IsAPIOffline has no setter, so only
 * a constructor can set it.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class ServiceUnavailableException : APIException
    {
        #region Properties

        public ServiceUnavailableAppErrorCode AppErrorCode { get; private set; }
        public bool IsAPIOffline { get; }

        #endregion Properties
    }
}
