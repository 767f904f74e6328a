using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response.Authorization
{
    /// <summary>
    /// Class LoginResponse.
    /// </summary>
    public sealed class LoginResponse
    {
        /// <summary>
        /// Sets the HTTP status.
        /// </summary>
        /// <value>The HTTP status.</value>
        [JsonProperty("status")]
        public string HttpStatus { get; set; }

        /// <summary>
        /// Sets the status text.
        /// </summary>
        /// <value>The status text.</value>
        [JsonProperty("statusText")]
        public string HttpStatusText { get; set; }

        /// <summary>
        /// Sets the okta data.
        /// </summary>
        /// <value>The okta data.</value>
        [JsonProperty("oktaData")]
        public OktaData OktaData { get; set; }

        /// <summary>
        /// Sets the my account data.
        /// </summary>
        /// <value>The my account data.</value>
        [JsonProperty("myAccountData")]
        public MyAccountData MyAccountData { get; set; }

        /// <summary>
        /// Sets the session token expires at.
        /// </summary>
        /// <value>The session token expires at.</value>
        [JsonProperty("sessionTokenExpiresAt")]
        public int SessionTokenExpiresAt { get; set; }
    }

    /// <summary>
    /// Class MyAccountData.
    /// Implements the <see cref="ClaimsTokenResponse" />
    /// </summary>
    /// <seealso cref="ClaimsTokenResponse" />
    public sealed class MyAccountData : ClaimsTokenResponse
    {
        /// <summary>
        /// Sets the has linked accounts.
        /// </summary>
        /// <value>The has linked accounts.</value>
        [JsonProperty("hasLinkedAccounts")]
        public bool? HasLinkedAccounts { get; set; }

        /// <summary>
        /// Sets the profile account types.
        /// </summary>
        /// <value>The profile account types.</value>
        [JsonProperty("profileAccountTypes")]
        public string ProfileAccountTypes { get; set; }
    }

    /// <summary>
    /// Class OktaData.
    /// </summary>
    public sealed class OktaData
    {
        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <value>The status.</value>
        [JsonProperty("status")]
        public ProfileLoginStatus Status { get; set; }

        /// <summary>
        /// Sets the status text.
        /// </summary>
        /// <value>The status text.</value>
        [JsonProperty("statusText")]
        public string StatusText { get; set; }

        /// <summary>
        /// Sets the state token.
        /// </summary>
        /// <value>The state token.</value>
        [JsonProperty("stateToken")]
        public string StateToken { get; set; }

        /// <summary>
        /// Sets the expires at.
        /// </summary>
        /// <value>The expires at.</value>
        [JsonProperty("expiresAt")]
        public DateTime? ExpiresAt { get; set; }

        /// <summary>
        /// Sets the authorize token.
        /// </summary>
        /// <value>The authorize token.</value>
        [JsonProperty("authorizeToken")]
        public AuthorizeToken AuthorizeToken { get; set; }

        /// <summary>
        /// Sets the profile.
        /// </summary>
        /// <value>The profile.</value>
        [JsonProperty("profile")]
        public Profile Profile { get; set; }

        /// <summary>
        /// Sets the factors.
        /// </summary>
        /// <value>The factors.</value>
        [JsonProperty("factors")]
        public List<OktaFactor> Factors { get; set; }
    }

    /// <summary>
    /// Class OktaFactor.
    /// </summary>
    public sealed class OktaFactor
    {
        /// <summary>
        /// Sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Sets the type of the factor.
        /// </summary>
        /// <value>The type of the factor.</value>
        [JsonProperty("factorType")]
        public FactorType FactorType { get; set; }

        [JsonProperty("status")]
        public FactorStatus Status { get; set; }

        /// <summary>
        /// Sets the provider.
        /// </summary>
        /// <value>The provider.</value>
        [JsonProperty("provider")]
        public object Provider { get; set; }

        /// <summary>
        /// Sets the profile.
        /// </summary>
        /// <value>The profile.</value>
        [JsonProperty("profile")]
        public Profile Profile { get; set; }
    }

    /// <summary>
    /// Class Profile.
    /// </summary>
    public sealed class Profile
    {
        /// <summary>
        /// Sets the login.
        /// </summary>
        /// <value>The login.</value>
        [JsonProperty("login")]
        public string Login { get; set; }

        /// <summary>
        /// Sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        [JsonProperty("lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Sets the locale.
        /// </summary>
        /// <value>The locale.</value>
        [JsonProperty("locale")]
        public object Locale { get; set; }

        /// <summary>
        /// Sets the time zone.
        /// </summary>
        /// <value>The time zone.</value>
        [JsonProperty("timeZone")]
        public object TimeZone { get; set; }

        /// <summary>
        /// Sets the email.
        /// </summary>
        /// <value>The email.</value>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
