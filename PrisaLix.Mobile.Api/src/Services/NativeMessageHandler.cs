using System.Net.Http;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// The platform's message handler; here the plain .NET handler (it keeps the cookies a reply
    /// sets for the next requests).
    /// </summary>
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
