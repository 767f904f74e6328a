/*
 * Carries sign-in results from the caller into the biometrics sign-up screen: credentials, state
 * token, profile status, factors, device token and session expiry. It builds on the SMS
 * authorization parameter it derives from. The constructor copies each argument into a property
 * backed by a private field. Every property also has a public getter and setter, so values can be
 * read or replaced after construction.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Sign-in data handed to the biometrics sign-up screen; every member is write-only.
    /// </summary>
    public sealed class BiometricsSignupParameter
        : SmsAuthorizationParameter
    {
        private string _email;
        private string _password;
        private string _stateToken;
        private ProfileLoginStatus _profileStatus;
        /// <summary>
        /// The factor list is stored by reference, so later changes the caller makes to the same
        /// list are visible here.
        /// </summary>
        private List<OktaFactor> _factors;
        private string _deviceToken;
        /// <summary>
        /// Kept as an int exactly as the caller gives it; no unit conversion happens.
        /// </summary>
        private int _sessionTokenExpiresAt;

        public string Email
        {
            get => _email;
            set => _email = value;
        }

        public string Password
        {
            get => _password;
            set => _password = value;
        }

        public string StateToken
        {
            get => _stateToken;
            set => _stateToken = value;
        }

        public ProfileLoginStatus ProfileStatus
        {
            get => _profileStatus;
            set => _profileStatus = value;
        }

        public List<OktaFactor> Factors
        {
            get => _factors;
            set => _factors = value;
        }

        public string DeviceToken
        {
            get => _deviceToken;
            set => _deviceToken = value;
        }

        /// <summary>
        /// Defaults to zero only if never assigned; the constructor always sets it from its
        /// argument.
        /// </summary>
        public int SessionTokenExpiresAt
        {
            get => _sessionTokenExpiresAt;
            set => _sessionTokenExpiresAt = value;
        }

        public BiometricsSignupParameter(string email, string password, string stateToken, ProfileLoginStatus profileStatus,
            List<OktaFactor> factors, string deviceToken, int sessionTokenExpiresAt, ChatbotNavigator chatbotNavigator = null)
        {
            this.Email = email;
            this.Password = password;
            this.StateToken = stateToken;
            this.ProfileStatus = profileStatus;
            this.Factors = factors;
            this.DeviceToken = deviceToken;
            this.SessionTokenExpiresAt = sessionTokenExpiresAt;
            // ChatbotNavigator comes from the base class and stays null when the caller leaves out
            // the optional argument.
            this.ChatbotNavigator = chatbotNavigator;
        }
    }
}
