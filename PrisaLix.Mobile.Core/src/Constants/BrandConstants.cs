/*
 * Fixed identity values for this app build, read by Urls and other configuration.
 */
using PrisaLix.Mobile.Models.Enums.Brands;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Brand constants.
    /// </summary>
    public sealed class BrandConstants
    {
        public const string AppId = "com.lender.myaccount";
        public const string AppTitle = "Example Lender";
        public const string AppShortTitle = "EL";
        public const string IosClientId = "ios-CLIENT_ID_PLACEHOLDER";
        public const string AndroidClientId = "android-CLIENT_ID_PLACEHOLDER";
        /// <summary>
        /// Urls interpolates this enum's member name into API and form paths, so renaming the
        /// member changes those addresses.
        /// </summary>
        public const AppBrand Brand = AppBrand.Risen;
    }
}
