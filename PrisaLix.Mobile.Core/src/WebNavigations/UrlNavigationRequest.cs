namespace PrisaLix.Mobile.Core.WebNavigations
{
    /// <summary>
    /// A link to follow: its expanded form, the form it came in, and whether it could be read.
    /// </summary>
    public sealed class UrlNavigationRequest
    {
        public UrlNavigationRequest(string url, string originalUrl, bool isValid)
        {
            Url = url;
            OriginalUrl = originalUrl;
            IsValid = isValid;
        }

        public string Url { get; }

        public string OriginalUrl { get; }

        public bool IsValid { get; }
    }
}
