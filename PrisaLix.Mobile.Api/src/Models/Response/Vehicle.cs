using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Helpers;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Class Vehicle.
    /// </summary>
    public sealed class Vehicle
    {
        /// <summary>
        /// Gets the display title: year, make and model, e.g. "2022 Risen Tarn LT".
        /// </summary>
        /// <value>The display title.</value>
        [JsonIgnore]
        public string DisplayTitle => $"{VehicleYear} {VehicleMake} {VehicleModel}";

        /// <summary>
        /// Gets the display title short: year and model, e.g. "2022 Tarn LT".
        /// </summary>
        /// <value>
        /// The display title short.
        /// </value>
        [JsonIgnore]
        public string DisplayTitleShort => $"{VehicleYear} {VehicleModel}";

        /// <summary>
        /// Sets the brand logo.
        /// </summary>
        /// <value>The brand logo.</value>
        [JsonProperty("brandLogo")]
        public string BrandLogo { get; set; }

        /// <summary>
        /// Vehicle Image Information
        /// </summary>
        /// <value>Vehicle Image Information</value>
        [JsonIgnore]
        public VehicleImageInformation ImageInformation { get; set; }

        /// <summary>
        /// Gets a brand logo from VehicleMake value.
        /// </summary>
        /// <value>a brand logo from VehicleMake value.</value>
        [JsonIgnore]
        public BrandLogoType BrandLogoType => this.BrandLogo.GetBrandLogoType();

        /// <summary>
        /// Gets the display vehicle make.
        /// </summary>
        /// <value>The display name for the brand logo.</value>
        [JsonIgnore]
        public string DisplayVehicleMake { get; private set; }

        /// <summary>
        /// Sets the picture.
        /// </summary>
        /// <value>The picture.</value>
        [JsonProperty("picture")]
        public string Picture { get; set; }

        /// <summary>
        /// Gets the recall URL: the public recall look-up of the vehicle's VIN.
        /// </summary>
        /// <value>The recall URL.</value>
        [JsonIgnore]
        public string RecallUrl => string.Format(ApiConstants.RECALL_LOOKUP_URL, Vin);

        /// <summary>
        /// Sets the vehicle make.
        /// </summary>
        /// <value>The vehicle make.</value>
        [JsonProperty("vehicleMake")]
        public string VehicleMake { get; set; }

        /// <summary>
        /// Sets the vehicle model.
        /// </summary>
        /// <value>The vehicle model.</value>
        [JsonProperty("vehicleModel")]
        public string VehicleModel { get; set; }

        /// <summary>
        /// Sets the vehicle year.
        /// </summary>
        /// <value>The vehicle year.</value>
        [JsonProperty("vehicleYear")]
        public long VehicleYear { get; set; }

        /// <summary>
        /// Sets the vin.
        /// </summary>
        /// <value>The vin.</value>
        [JsonProperty("vin")]
        public string Vin { get; set; }
    }
}
