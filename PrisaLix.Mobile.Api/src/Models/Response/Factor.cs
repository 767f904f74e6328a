/*
 * Extends FactorResponse with a factor value, built empty for JSON or from a FactorResponse or an
 * OktaFactor.
 */
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using Newtonsoft.Json;
namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class Factor : FactorResponse
    {
        private string _factorValue;
        [JsonProperty("factorValue")]
        public string FactorValue { set { _factorValue = value; } get { return _factorValue; } }

        public Factor() { }

        /// <summary>
        /// Copies the three base fields one by one; a null factorResponse throws
        /// NullReferenceException.
        /// </summary>
        public Factor(FactorResponse factorResponse, string factorValue)
        {
            FactorId = factorResponse.FactorId;
            FactorStatus = factorResponse.FactorStatus;
            FactorType = factorResponse.FactorType;

            _factorValue = factorValue;
        }

        public Factor(OktaFactor oktaFactor)
        {
            // Substring(1) drops the first character of the id, so an empty id throws
            // ArgumentOutOfRangeException.
            FactorId = oktaFactor.Id.Substring(1);
            FactorStatus = oktaFactor.Status;
            // FactorValue is left null on this path.
            FactorType = oktaFactor.FactorType;
        }
    }
}
