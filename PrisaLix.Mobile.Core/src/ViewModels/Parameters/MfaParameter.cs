/*
 * Holds the state of one multi-factor sign-in step: tokens, profile status, the list of factors,
 * and flags for SMS and auto-send. It inherits the SMS base, so it also holds a chatbot navigator.
 * Every member is writable after construction.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class MfaParameter : SmsAuthorizationParameter
    {
        string stateToken;
        ProfileLoginStatus profileStatus;
        IReadOnlyList<Factor> factors;
        string deviceToken;
        int sessionTokenExpiresAt;

        public string StateToken { get => stateToken; set => stateToken = value; }
        public ProfileLoginStatus ProfileStatus { get => profileStatus; set => profileStatus = value; }
        public IReadOnlyList<Factor> Factors { get => factors; set => factors = value; }
        public string DeviceToken { get => deviceToken; set => deviceToken = value; }

        public int SessionTokenExpiresAt { get => sessionTokenExpiresAt; set => sessionTokenExpiresAt = value; }

        public string EmailAddress { get; set; }

        public bool HasSmsMfa { get; set; }

        public ViewModelSource Source { get; set; }

        public bool AutoSendMFA { get; set; }

        /// <summary>
        /// Fills only the expiry and the factors. Tokens, status and the chatbot navigator stay
        /// null or default. The caller's list is stored by reference, not copied.
        /// </summary>
        public MfaParameter(int sessionExpiration, List<Factor> factors)
        {
            SessionTokenExpiresAt = sessionExpiration;
            Factors = factors;
        }

        /// <summary>
        /// The chatbot navigator is optional, defaults to null and is stored on the base class.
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
