/*
 * Derives straight from Exception, not APIException, so handlers for APIException do not catch it.
 */
using System;

namespace PrisaLix.Mobile.Api.Exceptions
{
    public sealed class NullResponseException : Exception
    {
        #region Constructors

        public NullResponseException()
        {
        }

        #endregion Constructors
    }
}
