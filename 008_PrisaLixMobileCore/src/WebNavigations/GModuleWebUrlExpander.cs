using System.Net.Http;
using System.Text.RegularExpressions;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.WebNavigations
{
    /// <summary>
    /// Expands a short link (RoutingConstants.MyAccountWeb.ShortUrlPattern) to the URL its host
    /// redirects to; any other link is returned as it is.
    /// </summary>
    public sealed class GModuleWebUrlExpander
    {
        public string ExpandUrl(string url)
        {
            if (!Regex.IsMatch(url, RoutingConstants.MyAccountWeb.ShortUrlPattern))
            {
                return url;
            }

            using (var client = new HttpClient())
            {
                // The client follows the redirects; the request it ends on holds the full URL.
                var response = client.SendAsync(new HttpRequestMessage(HttpMethod.Head, url)).GetAwaiter().GetResult();
                return response.RequestMessage.RequestUri.ToString();
            }
        }
    }
}
