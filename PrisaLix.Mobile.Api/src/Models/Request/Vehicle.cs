using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Vehicle.
    /// </summary>
    public sealed class Vehicle
    {
        /// <summary>
        /// Gets the vehicle make.
        /// </summary>
        /// <value>
        /// The vehicle make.
        /// </value>
        [JsonProperty("vehicleMake")]
        public string VehicleMake
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the vehicle model.
        /// </summary>
        /// <value>
        /// The vehicle model.
        /// </value>
        [JsonProperty("vehicleModel")]
        public string VehicleModel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the vehicle year.
        /// </summary>
        /// <value>
        /// The vehicle year.
        /// </value>
        [JsonProperty("vehicleYear")]
        public long VehicleYear
        {
            // A long, so an unset year is sent as 0.
            get;
            set;
        }

        /// <summary>
        /// Gets the vin.
        /// </summary>
        /// <value>
        /// The vin.
        /// </value>
        [JsonProperty("vin")]
        public string Vin
        {
            // Sent under "vin" as a string. No length or character check is made here.
            get;
            set;
        }
    }
}
