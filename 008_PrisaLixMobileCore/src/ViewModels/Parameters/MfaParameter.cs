using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Holds login state for the multi-factor step; the chatbot navigator comes from the SMS
    /// authorization base.
    /// </summary>
    public sealed class MfaParameter : SmsAuthorizationParameter
    {
        string stateToken;
        ProfileLoginStatus profileStatus;
        IReadOnlyList<Factor> factors;
        string deviceToken;
        int sessionTokenExpiresAt;

        public string StateToken { set => stateToken = value; }
        public ProfileLoginStatus ProfileStatus { set => profileStatus = value; }
        public IReadOnlyList<Factor> Factors { set => factors = value; }
        public string DeviceToken { set => deviceToken = value; }

        public int SessionTokenExpiresAt { set => sessionTokenExpiresAt = value; }

        /// <summary>
        /// This overload leaves the state token, profile status and device token at their defaults;
        /// only expiry and factors are set.
        /// </summary>
        public MfaParameter(int sessionExpiration, List<Factor> factors)
        {
            SessionTokenExpiresAt = sessionExpiration;
            Factors = factors;
        }

        /// <summary>
        /// The chatbot navigator is optional and stays null when not given.
        /// </summary>
        public MfaParameter(string stateToken, ProfileLoginStatus profileStatus, IReadOnlyList<Factor> factors, string deviceToken, int sessionTokenExpiresAt, ChatbotNavigator chatbotNavigator = null)
        {
            StateToken = stateToken;
            ProfileStatus = profileStatus;
            Factors = factors;
            DeviceToken = deviceToken;
            SessionTokenExpiresAt = sessionTokenExpiresAt;
            ChatbotNavigator = chatbotNavigator;
        }
    }
}
