using System.Collections.Generic;
using PrisaLix.Mobile.Api.Helpers;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Class UserProfileResponse.
    /// </summary>
    public sealed class UserProfileResponse
    {
        /// <summary>
        /// Sets the accounts.
        /// </summary>
        /// <value>The accounts.</value>
        [JsonProperty("accounts")]
        public Account[] Accounts { private get; set; }

        /// <summary>
        /// Sets the domain.
        /// </summary>
        /// <value>The domain.</value>
        [JsonProperty("domain")]
        public string Domain { private get; set; }

        /// <summary>
        /// Sets the email address.
        /// </summary>
        /// <value>The email address.</value>
        [JsonProperty("emailAddress")]
        public string EmailAddress { private get; set; }

        /// <summary>
        /// Sets the email change date.
        /// </summary>
        /// <value>The email change date.</value>
        [JsonProperty("emailChangeDate")]
        public string EmailChangeDate { private get; set; }

        /// <summary>
        /// Sets the email valid.
        /// </summary>
        /// <value>The email valid.</value>
        [JsonProperty("emailValid")]
        public bool EmailValid { private get; set; }

        /// <summary>
        /// Sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        [JsonProperty("firstName")]
        public string FirstName { private get; set; }

        /// <summary>
        /// Sets the full name.
        /// </summary>
        /// <value>The full name.</value>
        [JsonProperty("fullName")]
        public string FullName { private get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is iseries available.
        /// </summary>
        /// <value><c>true</c> if iseries available; otherwise, <c>false</c>.</value>
        [JsonProperty("isIseriesAvailable")]
        public bool IsIseriesAvailable { private get; set; }

        /// <summary>
        /// Sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        [JsonProperty("lastName")]
        public string LastName { private get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is under a legal hold.
        /// </summary>
        /// <value><c>true</c> if under a legal hold; otherwise, <c>false</c>.</value>
        [JsonProperty("legalHold")]
        public bool LegalHold { private get; set; }

        /// <summary>
        /// Sets the name of the legal.
        /// </summary>
        /// <value>The name of the legal.</value>
        [JsonProperty("legalName")]
        public string LegalName { private get; set; }

        /// <summary>
        /// Sets the member number.
        /// </summary>
        /// <value>The member number.</value>
        [JsonProperty("memberId")]
        public string MemberNumber { private get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is message eligible.
        /// </summary>
        /// <value><c>true</c> if message us eligible; otherwise, <c>false</c>.</value>
        [JsonProperty("messageUsEligible")]
        public bool MessageUsEligible { private get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is mobile app usage.
        /// </summary>
        /// <value><c>true</c> if mobile app usage; otherwise, <c>false</c>.</value>
        [JsonProperty("mobileAppUsage")]
        public bool MobileAppUsage { private get; set; }

        /// <summary>
        /// Sets a value indicating whether to show payment on the main screen.
        /// </summary>
        /// <value><c>true</c> if show payment on the main screen; otherwise, <c>false</c>.</value>
        [JsonProperty("paymentScreenFlag")]
        public bool PaymentScreenFlag { private get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is pending email update.
        /// </summary>
        /// <value><c>true</c> if pending email update; otherwise, <c>false</c>.</value>
        [JsonProperty("pendingEmailUpdate")]
        public bool PendingEmailUpdate { private get; set; }

        /// <summary>
        /// Sets a value indicating whether [principal payments enabled].
        /// </summary>
        /// <value><c>true</c> if [principal payments enabled]; otherwise, <c>false</c>.</value>
        [JsonProperty("principalPaymentEnabled")]
        public bool PrincipalPaymentsEnabled { private get; set; }

        /// <summary>
        /// Sets the profile create date.
        /// </summary>
        /// <value>The profile create date.</value>
        [JsonProperty("profileCreateDate")]
        public string ProfileCreateDate { private get; set; }

        /// <summary>
        /// Sets the profile identifier.
        /// </summary>
        /// <value>The profile identifier.</value>
        [JsonProperty("profileID")]
        public long ProfileID { private get; set; }

        /// <summary>
        /// Sets the subscriptions.
        /// </summary>
        /// <value>The subscriptions.</value>
        [JsonProperty("subscriptions")]
        public List<Subscription> Subscriptions { private get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is survey eligible.
        /// </summary>
        /// <value><c>true</c> if survey eligible; otherwise, <c>false</c>.</value>
        [JsonProperty("surveyEligible")]
        public bool SurveyEligible { private get; set; }

        /// <summary>
        /// Sets a value indicating whether to show the wallet on the main screen.
        /// </summary>
        /// <value><c>true</c> if show wallet on the main screen; otherwise, <c>false</c>.</value>
        [JsonProperty("walletScreenFlag")]
        public bool WalletScreenFlag { private get; set; }
    }
}
