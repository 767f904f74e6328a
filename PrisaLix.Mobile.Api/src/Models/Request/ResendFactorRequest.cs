using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// ResendFactorRequest
    /// </summary>
    public sealed class ResendFactorRequest
    {
        /// <summary>
        /// Gets the factor identifier.
        /// </summary>
        /// <value>Factor name</value>
        public string FactorId { get; private set; }

        /// <summary>
        /// Gets the factor value.
        /// </summary>
        /// <value>Factor value</value>
        public string FactorValue { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="factorId">The factor identifier.</param>
        /// <param name="factorValue">The factor value.</param>
        public ResendFactorRequest(string factorId, string factorValue)
        {
            // No JsonProperty attributes and private setters, so default naming applies and values
            // are fixed after construction. Nulls are stored as given.
            this.FactorId = factorId;
            this.FactorValue = factorValue;
        }
    }
}
