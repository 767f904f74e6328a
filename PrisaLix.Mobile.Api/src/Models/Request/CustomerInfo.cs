/*
 * Builds the customer block of a request from a response-side account, copying its number, contact
 * address, names and, optionally, a formatted phone number. The constructor reads Account and its
 * ContactInfo once and stores plain strings, so later changes to the account are not seen. The
 * parameterless constructor leaves every field null for callers that fill the properties
 * themselves. There is no validation, so whatever the account holds, including nulls inside
 * ContactInfo, is copied as is.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Every property keeps a public setter, so values set by the constructor can still be
    /// overwritten afterwards.
    /// </summary>
    public sealed class CustomerInfo
    {
        private string _accountNumber;
        /// <summary>
        /// Only the debit side has a street line; the credit side carries a name, city, state and
        /// zip but no address line.
        /// </summary>
        private string _debitAddress1;
        private string _debitCity;
        private string _debitState;
        private string _debitZip;
        /// <summary>
        /// Only the credit side has name fields, and the constructor fills them from
        /// AccountFirstName and AccountLastName.
        /// </summary>
        private string _creditFirstName;
        private string _creditLastName;
        private string _creditCity;
        private string _creditState;
        private string _creditZip;
        /// <summary>
        /// Holds the number in the form FormatUsPhoneNumber returns, not the raw value from the
        /// account.
        /// </summary>
        private string _phone;

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        [JsonProperty("debitAddress1")]
        public string DebitAddress1
        {
            get => _debitAddress1;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitAddress1 = value;
        }

        [JsonProperty("debitCity")]
        public string DebitCity
        {
            get => _debitCity;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitCity = value;
        }

        [JsonProperty("debitState")]
        public string DebitState
        {
            get => _debitState;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitState = value;
        }

        [JsonProperty("debitZip")]
        public string DebitZip
        {
            get => _debitZip;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitZip = value;
        }

        [JsonProperty("creditFirstName")]
        public string CreditFirstName
        {
            get => _creditFirstName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditFirstName = value;
        }

        [JsonProperty("creditLastName")]
        public string CreditLastName
        {
            get => _creditLastName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditLastName = value;
        }

        [JsonProperty("creditCity")]
        public string CreditCity
        {
            get => _creditCity;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditCity = value;
        }

        [JsonProperty("creditState")]
        public string CreditState
        {
            get => _creditState;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditState = value;
        }

        [JsonProperty("creditZip")]
        public string CreditZip
        {
            get => _creditZip;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditZip = value;
        }

        [JsonProperty("phone")]
        public string Phone
        {
            get => _phone;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _phone = value;
        }

        /// <summary>
        /// Leaves all eleven fields null.
        /// </summary>
        public CustomerInfo()
        {
        }

        /// <summary>
        /// A null account returns early and leaves every field null. A non-null account must have a
        /// non-null ContactInfo, or the first dereference throws.
        /// </summary>
        public CustomerInfo(Response.Account account, bool includePhone = true)
        {
            if (account == null)
            {
                return;
            }

            // ToString turns the response's account number into text, so this key always carries a
            // string.
            _accountNumber = account.AccountNumber.ToString();
            // Address data fills both the debit and credit sides. City, State and ZipCode are
            // copied to each, so the two sides always match.
            _debitAddress1 = account.ContactInfo.Address;
            _debitCity = account.ContactInfo.City;
            _debitState = account.ContactInfo.State;
            _debitZip = account.ContactInfo.Zip;
            // Names come from the account holder fields and go only to the credit side.
            _creditFirstName = account.ContactInfo.AccountFirstName;
            _creditLastName = account.ContactInfo.AccountLastName;
            _creditCity = account.ContactInfo.City;
            _creditState = account.ContactInfo.State;
            _creditZip = account.ContactInfo.Zip;

            // When includePhone is false, or AvailablePhoneNumber is null, the phone stays null.
            if (includePhone)
            {
                // The null-conditional call skips FormatUsPhoneNumber when there is no number, so
                // the formatter never sees null.
                _phone = account.ContactInfo.AvailablePhoneNumber?.FormatUsPhoneNumber();
            }
        }
    }
}
