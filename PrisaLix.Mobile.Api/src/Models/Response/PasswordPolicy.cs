using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Password complexity rule sent by the server.
    /// </summary>
    public sealed class PasswordPolicy
    {
        [JsonProperty("complexPolicyName")]
        public string Name { set; get; }
        [JsonProperty("complexPolicyDescription")]
        public string Description { set; get; }
        /// <summary>
        /// Pattern text to test candidates against; IgnoreCase controls case sensitivity when
        /// matching.
        /// </summary>
        [JsonProperty("regex")]
        public string Regex { set; get; }
        [JsonProperty("ignoreCase")]
        public bool IgnoreCase { set; get; }

        /// <summary>
        /// The kind of rule the policy states (PasswordPolicyConstants.PasswordCheckRuleTypes);
        /// IntegerValue and MaximumValue are its numbers, e.g. a length from 8 to 32.
        /// </summary>
        public string PasswordRuleTypeCode { set; get; }

        public int IntegerValue { set; get; }

        public int? MaximumValue { set; get; }
    }
}
