using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Exceptions;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Values the view models share.
    /// </summary>
    public static class PropertyConstants
    {
        /// <summary>
        /// Failures that mean the server could not be reached, shown as a connectivity error.
        /// </summary>
        public static readonly List<Type> ExpectedExceptions = new List<Type>
        {
            typeof(ServerTimeoutException),
            typeof(HandledHttpRequestException),
            typeof(NullResponseException),
            typeof(TimeoutException),
            typeof(System.Net.Sockets.SocketException)
        };
    }
}
