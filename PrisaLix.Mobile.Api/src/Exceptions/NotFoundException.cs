/*
 * Adds a not-found app error code to APIException; Deconstruct exposes it, so a positional pattern
 * such as ex is NotFoundException(var code) can pull it out.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed partial class NotFoundException : APIException
    {
        #region Properties

        public NotFoundAppErrorCode AppErrorCode { get; private set; }

        #endregion Properties

        #region Methods

        public void Deconstruct(out NotFoundAppErrorCode notFoundAppErrorCode) => notFoundAppErrorCode = AppErrorCode;

        #endregion Methods
    }
}
