/*
 * Opens a web page by title and URL and carries the refund that the page concerns.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class RefundWebViewParameter : WebViewParameter
    {
        public Refund Refund { get; private set; }

        public RefundWebViewParameter(string title, string url, Refund refund) : base(title, url) => Refund = refund;
    }
}
