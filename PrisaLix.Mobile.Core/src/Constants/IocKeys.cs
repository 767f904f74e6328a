/*
 * Converter registration keys; each value differs from its constant's name, such as "Language".
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class IocKeys
    {
        public const string MvxLanguageConverter = "Language";

        public const string VehicleBrandLogoTypeToImageConverter = "VehicleBrandLogo";

        public const string PercentageAmountDisplayValueConverter = "PercentageAmountDisplay";
    }
}
