/*
 * Assembles a user's name, email, app details and a list of Account objects into one JSON body.
 * Every property is a plain stored value with no validation.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class LETokenRequest
    {
        /// <summary>
        /// Not created by default, so Accounts is null until assigned and is then sent as null
        /// rather than an empty array. The list is held by reference, so later changes the caller
        /// makes to it show up here.
        /// </summary>
        private List<Account> _accounts;
        private string _appVersion;
        private string _application;
        private string _emailAddress;
        private string _firstName;
        private string _lastName;
        private string _messagingType;

        [JsonProperty("accounts")]
        public List<Account> Accounts
        {
            get => _accounts;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accounts = value;
        }

        [JsonProperty("appVersion")]
        public string AppVersion
        {
            get => _appVersion;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _appVersion = value;
        }

        [JsonProperty("application")]
        public string Application
        {
            get => _application;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _application = value;
        }

        [JsonProperty("emailAddress")]
        public string EmailAddress
        {
            get => _emailAddress;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _emailAddress = value;
        }

        [JsonProperty("firstName")]
        public string FirstName
        {
            get => _firstName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _firstName = value;
        }

        [JsonProperty("lastName")]
        public string LastName
        {
            get => _lastName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _lastName = value;
        }

        /// <summary>
        /// This property goes out under the key type, not messagingType, so code reading the JSON
        /// must look for type.
        /// </summary>
        [JsonProperty("type")]
        public string MessagingType
        {
            get => _messagingType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _messagingType = value;
        }
    }
}
