/*
 * Validation failure read from JSON: a top-level message plus modelState, which maps each key to
 * its list of error strings.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Services
{
    public sealed class ModelValidationResponseError
    {
        private string message;

        private Dictionary<string,List<string>> modelState;

        [JsonProperty("message")]
        public string Message { get => message; set => message = value; }

        /// <summary>
        /// Stays null when the JSON has no modelState key.
        /// </summary>
        [JsonProperty("modelState")]
        public Dictionary<string, List<string>> ModelState { get => modelState; set => modelState = value; }
    }
}
