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
        public Account[] Accounts { get; set; }

        /// <summary>
        /// Sets the domain.
        /// </summary>
        /// <value>The domain.</value>
        [JsonProperty("domain")]
        public string Domain { get; set; }

        /// <summary>
        /// Sets the email address.
        /// </summary>
        /// <value>The email address.</value>
        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Sets the email change date.
        /// </summary>
        /// <value>The email change date.</value>
        [JsonProperty("emailChangeDate")]
        public string EmailChangeDate { get; set; }

        /// <summary>
        /// Sets the email valid.
        /// </summary>
        /// <value>The email valid.</value>
        [JsonProperty("emailValid")]
        public bool EmailValid { get; set; }

        /// <summary>
        /// Sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Sets the full name.
        /// </summary>
        /// <value>The full name.</value>
        [JsonProperty("fullName")]
        public string FullName { get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is iseries available.
        /// </summary>
        /// <value><c>true</c> if iseries available; otherwise, <c>false</c>.</value>
        [JsonProperty("isIseriesAvailable")]
        public bool IsIseriesAvailable { get; set; }

        /// <summary>
        /// Sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        [JsonProperty("lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is under a legal hold.
        /// </summary>
        /// <value><c>true</c> if under a legal hold; otherwise, <c>false</c>.</value>
        [JsonProperty("legalHold")]
        public bool LegalHold { get; set; }

        /// <summary>
        /// Sets the name of the legal.
        /// </summary>
        /// <value>The name of the legal.</value>
        [JsonProperty("legalName")]
        public string LegalName { get; set; }

        /// <summary>
        /// Sets the member number.
        /// </summary>
        /// <value>The member number.</value>
        [JsonProperty("memberId")]
        public string MemberNumber { get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is message eligible.
        /// </summary>
        /// <value><c>true</c> if message us eligible; otherwise, <c>false</c>.</value>
        [JsonProperty("paymentLimits")]
        public List<PaymentLimit> PaymentLimits { get; set; }

        [JsonProperty("messageUsEligible")]
        public bool MessageUsEligible { get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is mobile app usage.
        /// </summary>
        /// <value><c>true</c> if mobile app usage; otherwise, <c>false</c>.</value>
        [JsonProperty("mobileAppUsage")]
        public bool MobileAppUsage { get; set; }

        /// <summary>
        /// Sets a value indicating whether to show payment on the main screen.
        /// </summary>
        /// <value><c>true</c> if show payment on the main screen; otherwise, <c>false</c>.</value>
        [JsonProperty("paymentScreenFlag")]
        public bool PaymentScreenFlag { get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is pending email update.
        /// </summary>
        /// <value><c>true</c> if pending email update; otherwise, <c>false</c>.</value>
        [JsonProperty("pendingEmailUpdate")]
        public bool PendingEmailUpdate { get; set; }

        /// <summary>
        /// Sets a value indicating whether [principal payments enabled].
        /// </summary>
        /// <value><c>true</c> if [principal payments enabled]; otherwise, <c>false</c>.</value>
        [JsonProperty("principalPaymentEnabled")]
        public bool PrincipalPaymentsEnabled { get; set; }

        /// <summary>
        /// Sets the profile create date.
        /// </summary>
        /// <value>The profile create date.</value>
        [JsonProperty("profileCreateDate")]
        public string ProfileCreateDate { get; set; }

        /// <summary>
        /// Sets the profile identifier.
        /// </summary>
        /// <value>The profile identifier.</value>
        [JsonProperty("profileID")]
        public long ProfileID { get; set; }

        /// <summary>
        /// Sets the subscriptions.
        /// </summary>
        /// <value>The subscriptions.</value>
        [JsonProperty("subscriptions")]
        public List<Subscription> Subscriptions { get; set; }

        /// <summary>
        /// Sets a value indicating whether this <see cref="UserProfileResponse" /> is survey eligible.
        /// </summary>
        /// <value><c>true</c> if survey eligible; otherwise, <c>false</c>.</value>
        [JsonProperty("surveyEligible")]
        public bool SurveyEligible { get; set; }

        /// <summary>
        /// Sets a value indicating whether to show the wallet on the main screen.
        /// </summary>
        /// <value><c>true</c> if show wallet on the main screen; otherwise, <c>false</c>.</value>
        [JsonProperty("walletScreenFlag")]
        public bool WalletScreenFlag { get; set; }

        /// <summary>
        /// The account the user picked in the app (not sent by the server).
        /// </summary>
        [JsonIgnore]
        public Account SelectedAccount { get; set; }

        [JsonIgnore]
        public bool IsMultiAccountUser => Accounts?.Length > 1;

        /// <summary>
        /// The profile's account status notice ("pad", "eligable", "acceptabletobusinesspolicy"),
        /// from the servicing system (IsServiceNow) or not; none when there is nothing to tell.
        /// </summary>
        public string Status { get; set; }

        public bool IsServiceNow { get; set; }

        /// <summary>
        /// Whether one payment may cover several of the profile's accounts.
        /// </summary>
        public bool MultiContractPaymentAccount { get; set; }

        /// <summary>
        /// Whether the profile's address and phone are the ones mail and calls go to.
        /// </summary>
        public bool CorrespondenceAddressIndicator { get; set; }

        public bool CorrespondencePhoneIndicator { get; set; }
    }
}
