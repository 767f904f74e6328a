/*
 * Holds the Qualtrics API key, brand id and form identifiers loaded from JSON. The FormIds setter
 * registers its value as a branded child, so FormIds takes this object's AppBrand at once and
 * again whenever that brand changes later.
 */
using PrisaLix.Mobile.Models.AppSettings.Attributes;
using PrisaLix.Mobile.Models.AppSettings.Base;
using PrisaLix.Mobile.Models.AppSettings.Qualtrics.FormId;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Models.AppSettings.Qualtrics
{
    public sealed class QualtricsSettings : BrandedAppSetting
    {
        [JsonProperty("ApiKey")]
        public string ApiKey 
        {
            get => _apiKey;
            set => _apiKey = value ?? string.Empty;
        }

        [JsonProperty("BrandId")]
        public string BrandId
        {
            get => _brandId;
            set => _brandId = value ?? string.Empty;
        }

        [BrandedChild, JsonProperty("FormIds")]
        public FormIds FormIds
        {
            get => _formIds;
            set
            {
                // Registration makes a new FormIds resolve against this object's current brand.
                _formIds = value ?? new FormIds();
                RegisterBrandedChildProperty(_formIds);
            }
        }

        private string _apiKey;
        private string _brandId;
        /// <summary>
        /// Stays null until the FormIds setter runs, and RegisterChildren skips a null value.
        /// </summary>
        private FormIds _formIds;
    }
}
