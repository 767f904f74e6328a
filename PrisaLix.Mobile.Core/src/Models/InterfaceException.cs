using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A screen's load or action failed; the inner exception tells why.
    /// </summary>
    public sealed class InterfaceException : Exception
    {
        public InterfaceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
