using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.WebNavigations
{
    /// <summary>
    /// Expands a short link (RoutingConstants.MyAccountWeb.ShortUrlPattern) to the URL its host
    /// redirects to; any other link, or one whose host can't be reached or doesn't answer in time, is
    /// returned as it is.
    /// </summary>
    public sealed class GModuleWebUrlExpander
    {
        public async Task<string> ExpandUrl(string url)
        {
            if (!Regex.IsMatch(url, RoutingConstants.MyAccountWeb.ShortUrlPattern))
            {
                return url;
            }

            using (var client = new HttpClient())
            {
                try
                {
                    // The client follows the redirects; the request it ends on holds the full URL.
                    var response = await client.SendAsync(new HttpRequestMessage(HttpMethod.Head, url));
                    return response.RequestMessage.RequestUri.ToString();
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
                {
                    return url;
                }
            }
        }
    }
}
