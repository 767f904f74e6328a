using System.Collections.Generic;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Challenge questions request.
    /// </summary>
    public class SetupChallengeQuestionsRequest
    {
        /// <summary>
        /// Gets the security qas.
        /// </summary>
        /// <value>
        /// The security qas.
        /// </value>
        [JsonProperty("securityQAs")]
        public List<SecurityQA> SecurityQAs
        {
            // Null unless assigned. An empty list and a null list serialize differently.
            get;
            set;
        }
    }

    /// <summary>
    /// Security question and answer.
    /// </summary>
    public sealed class SecurityQA
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [JsonProperty("id")]
        public int Id
        {
            // An int, so an unset id is 0.
            get;
            set;
        }

        /// <summary>
        /// Gets the answer.
        /// </summary>
        /// <value>
        /// The answer.
        /// </value>
        [JsonProperty("answer")]
        public string Answer
        {
            // Stored as given. The class applies no trimming or case change.
            get;
            set;
        }
    }

    /// <summary>
    /// Reset Challenge questions request.
    /// </summary>
    public sealed class ResetChallengeQuestionsRequest : SetupChallengeQuestionsRequest
    {
        /// <summary>
        /// Gets the last four SSN.
        /// </summary>
        /// <value>
        /// The last four SSN.
        /// </value>
        [JsonProperty("lastFourSSN")]
        public string LastFourSSN
        {
            // A string, so leading zeros in the four digits are kept.
            get;
            set;
        }
    }

    /// <summary>
    /// SMS Challenge login questions request.
    /// </summary>
    /// <seealso cref="PrisaLix.Mobile.Api.Models.Request.LoginChallengeQuestionsRequest" />
    public sealed class SMSLoginChallengeQuestionsRequest : LoginChallengeQuestionsRequest
    {
        /// <summary>
        /// Gets the conversation identifier.
        /// </summary>
        /// <value>
        /// The conversation identifier.
        /// </value>
        [JsonProperty("conversationID")]
        public string ConversationId
        {
            // Sent under "conversationID", with an uppercase "ID".
            get;
            set;
        }
    }

    /// <summary>
    /// SMS Challenge login request.
    /// </summary>
    /// <seealso cref="PrisaLix.Mobile.Api.Models.Request.LoginRequest" />
    public sealed class SMSLoginRequest : LoginRequest
    {
        /// <summary>
        /// Gets the conversation identifier.
        /// </summary>
        /// <value>
        /// The conversation identifier.
        /// </value>
        [JsonProperty("conversationID")]
        public string ConversationId
        {
            // Same key and form as in SMSLoginChallengeQuestionsRequest.
            get;
            set;
        }
    }
}
