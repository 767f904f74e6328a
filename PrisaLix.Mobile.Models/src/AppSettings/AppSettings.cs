using PrisaLix.Mobile.Models.AppSettings.Attributes;
using PrisaLix.Mobile.Models.AppSettings.Base;
using PrisaLix.Mobile.Models.AppSettings.Qualtrics;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Models.AppSettings
{
    /// <summary>
    /// Root of the settings tree. Setting AppBrand here reaches nested settings through the
    /// registered branded children.
    /// </summary>
    public sealed class AppSettings : BrandedAppSetting
    {
        [BrandedChild, JsonProperty("Qualtrics")]
        public QualtricsSettings Qualtrics
        {
            get => _qualtrics;
            set
            {
                // A null from JSON becomes an empty instance, so a child is always registered and
                // receives the current brand.
                _qualtrics = value ?? new QualtricsSettings();
                RegisterBrandedChildProperty(_qualtrics);
            }
        }

        private QualtricsSettings _qualtrics;

        /// <summary>
        /// The settings the app loaded (set by the settings service); empty settings until then.
        /// </summary>
        public static AppSettings Instance { get; set; } = new AppSettings();

        /// <summary>
        /// The app's client id, from the settings file.
        /// </summary>
        [JsonProperty("ClientId")]
        public string ClientId { get; set; }
    }
}
