using PrisaLix.Mobile.Models.Enums.Brands;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// URLs.
    /// </summary>
    public static class Urls
    {
        /// <summary>
        /// Dorrizo URLs.
        /// </summary>
        public static class Dorrizo
        {
            /// <summary>
            /// Host only, with no scheme; callers add the scheme themselves.
            /// </summary>
            public static readonly string MarketingHost = "lender-web.mc1.dorrizo.example";
            /// <summary>
            /// OffersUrl is built on this host.
            /// </summary>
            public static readonly string TrackingHost = "lender-web.trk.dorrizo.example";
        }

        #region VALRABEX
        /// <summary>
        /// Host names without a scheme or trailing slash; the URL builders add both.
        /// </summary>
        public const string BaseApiUri = "myaccountapi.lender.example";
        public const string BaseUri = "www.lender.example";
        /// <summary>
        /// Static readonly initializers run in the order they appear, so BaseUri, a const, is
        /// always ready here.
        /// </summary>
        public static readonly string PaperlessSamplePDF = $"https://{BaseUri}/File/en_us/docs/paperless-sample.pdf";
        public static readonly string TitleInstructionsPDF = $"https://{BaseUri}/File/en_us/docs/Title-Instructions.pdf";
        #endregion

        /// <summary>
        /// Placed between the host and the path. While it is empty the paths join the host
        /// directly.
        /// </summary>
        private const string UrlVanity = "";
        /// <summary>
        /// Culture segment shared by most site paths and by the API endpoint.
        /// </summary>
        private const string Localization = "en-us";
        /// <summary>
        /// Query pair added to the API endpoint to pick the sign-in flow.
        /// </summary>
        private const string OktaFlow = "flow=okta";

        /// <summary>
        /// Base api endpoint.
        /// </summary>
        public static readonly string BaseApiEndpointPath = $"https://{BaseApiUri}{UrlVanity}/{Localization}/{BrandConstants.Brand}/?{OktaFlow}";

        /// <summary>
        /// Base URL.
        /// </summary>
        public static readonly string BaseUrl = $"https://{BaseUri}{UrlVanity}/";

        /// <summary>
        /// The partner purchase-quote page; {0} is the one-time token.
        /// </summary>
        public static readonly string UrlPurchaseQuote = BaseUrl + "purchase-quote?token={0}";

        /// <summary>
        /// Login path.
        /// </summary>
        public const string LoginPath = "/en-us/myaccount/login.html";

        /// <summary>
        /// Options for making a payment.
        /// </summary>
        public static readonly string PaymentOptionsUrl = $"{BaseUrl}{Localization}/personal/details#please";

        /// <summary>
        /// Lease end URL.
        /// </summary>
        public static readonly string LeaseEndUrl = $"{BaseUrl}{Localization}/personal/my-options/what-do-you-want-to-do-with-your-lease/turn-in-my-vehicle#estimation";

        /// <summary>
        /// Contact us URL.
        /// </summary>
        public static readonly string ContactUsUrl = $"{BaseUrl}products-services/faq";

        /// <summary>
        /// FAQ URL.
        /// </summary>
        public static readonly string FaqUrl = $"{BaseUrl}{Localization}/help-center/frequently-asked-questions/orginating-investor-security-and-faqs";

        /// <summary>
        /// Lease end FAQ URL
        /// </summary>
        public static readonly string LeaseEndFaqUrl = $"{BaseUrl}{Localization}/personal/my-options/what-do-you-want-to-do-with-your-lease/frequently-asked-questions";

        /// <summary>
        /// Online privacy policy URL.
        /// </summary>
        public static readonly string OnlinePrivacyPolicyUrl = $"{BaseUrl}privacy/corporate.html";

        /// <summary>
        /// US privacy policy URL.
        /// </summary>
        public static readonly string USPrivacyPolicyUrl = $"{BaseUrl}privacy/corporate.html#us";

        /// <summary>
        /// Security URL.
        /// </summary>
        public static readonly string SecurityUrl = $"{BaseUrl}privacy/corporate.html";

        /// <summary>
        /// California privacy rights URL.
        /// </summary>
        public static readonly string CaliforniaPrivacyRightsUrl = $"{BaseUrl}privacy/corporate.html#ca7";

        /// <summary>
        /// California privacy policy URL.
        /// </summary>
        public static readonly string CaliforniaPrivacyPolicyUrl = $"{BaseUrl}privacy/corporate.html#ca1";

        /// <summary>
        /// Register URL.
        /// </summary>
        public static readonly string RegisterUrl = $"{BaseUrl}{Localization}/myaccount/register";

        /// <summary>
        /// Forgot email address URL.
        /// </summary>
        public static readonly string ForgotEmailAddressUrl = $"{BaseUrl}{Localization}/myaccount/forgotemail.html";

        /// <summary>
        /// Reset password URL.
        /// </summary>
        public static readonly string ResetPasswordUrl = $"{BaseUrl}{Localization}/myaccount/resetpw.html";

        /// <summary>
        /// Terms and conditions URL.
        /// </summary>
        public static readonly string TermsAndConditionsUrl = $"{BaseUrl}{Localization}/terms-and-conditions";

        /// <summary>
        /// Request payoff form url.
        /// </summary>
        public static readonly string RequestPayoffForm = $"{BaseUrl}{BrandConstants.Brand}/files/A05056/formA05056.pdf";

        /// <summary>
        /// Unied interface for accessing Dorrizo's offers.
        /// </summary>
        public static readonly string OffersUrl = $"https://{Dorrizo.TrackingHost}/enp_auth/app/";

        /// <summary>
        /// URL where users can manage their paperless settings.
        /// </summary>
        public static readonly string PaperlessDisclosureUrl = $"{BaseUrl}t1services/en_us#paperlessdisclosure";

        /// <summary>
        /// URL for change name carry over functionality.
        /// </summary>
        public static readonly string NameSSNChangeRequestForm = $"{BaseUrl}{BrandConstants.Brand}/files/A05795/formA05795.pdf";

        /// <summary>
        /// URL for searching MoneyGram locations.
        /// </summary>
        public static readonly string MoneyGramLocationsUrl = "https://secure.moneygram.com/ars/swift/locator_search/";

        /// <summary>
        /// URL for searching Western Union locations.
        /// </summary>
        public static readonly string WesternUnionLocationsUrl = "https://www.westernunion.com/us/locations/";

        /// <summary>
        /// Speed Pay terms and conditions.
        /// </summary>
        public static readonly string SpeedpayTermsAndConditionsUrl = $"{BaseUrl}{Localization}/Personal/termsspeedpaycalltocreditagreepay";

        /// <summary>
        /// Canadian Payment Information Url.
        /// </summary>
        public static readonly string CanadianUrl = $"{BaseUrl}{Localization}/personal/ca/";

        /// <summary>
        /// iOS app store URL.
        /// </summary>
        private static readonly string IOSAppStoreUrl = $"https://itunes.apple.com/us/app/{BrandConstants.AppId}/idAPP_STORE_ID_PLACEHOLDER?mt=8";

        /// <summary>
        /// Android Application Store location.
        /// </summary>
        private static readonly string AndroidAppStoreUrl = $"https://play.google.com/store/apps/details?id={BrandConstants.AppId}";

        /// <summary>
        /// The application store URL.
        /// </summary>
        public static readonly string AppStoreUrl = DeviceInfo.Platform == DevicePlatform.iOS ? IOSAppStoreUrl : AndroidAppStoreUrl;

        /// <summary>
        /// The ios app store version URL.
        /// </summary>
        public static readonly string IosAppStoreVersionUrl = "http://itunes.apple.com/lookup?id=";
    }
}
