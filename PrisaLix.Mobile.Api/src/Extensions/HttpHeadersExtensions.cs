/*
 * Set replaces a header: Remove drops any earlier values first, so Add leaves only the new one
 * instead of appending to the list.
 */
using System.Net.Http.Headers;

namespace PrisaLix.Mobile.Api.Extensions
{
    public static class HttpHeadersExtensions
    {
        public static void Set(this HttpHeaders httpHeaders, string name, string value)
        {
            httpHeaders.Remove(name);
            httpHeaders.Add(name, value);
        }
    }
}
