using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class CustomerInfo
    {
        private string _accountNumber;
        private string _debitAddress1;
        private string _debitCity;
        private string _debitState;
        private string _debitZip;
        private string _creditFirstName;
        private string _creditLastName;
        private string _creditCity;
        private string _creditState;
        private string _creditZip;
        private string _phone;

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        [JsonProperty("debitAddress1")]
        public string DebitAddress1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitAddress1 = value;
        }

        [JsonProperty("debitCity")]
        public string DebitCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitCity = value;
        }

        [JsonProperty("debitState")]
        public string DebitState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitState = value;
        }

        [JsonProperty("debitZip")]
        public string DebitZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _debitZip = value;
        }

        [JsonProperty("creditFirstName")]
        public string CreditFirstName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditFirstName = value;
        }

        [JsonProperty("creditLastName")]
        public string CreditLastName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditLastName = value;
        }

        [JsonProperty("creditCity")]
        public string CreditCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditCity = value;
        }

        [JsonProperty("creditState")]
        public string CreditState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditState = value;
        }

        [JsonProperty("creditZip")]
        public string CreditZip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _creditZip = value;
        }

        [JsonProperty("phone")]
        public string Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _phone = value;
        }

        public CustomerInfo()
        {
        }

        /// <summary>
        /// A null account returns early and leaves every field null. A non-null account must have a
        /// non-null PhoneInfo, or the first dereference throws.
        /// </summary>
        public CustomerInfo(Response.Account account, bool includePhone = true)
        {
            if (account == null)
            {
                return;
            }

            _accountNumber = account.AccountNumber;
            // Address data fills both the debit and credit sides. City, State and ZipCode are
            // copied to each, so the two sides always match.
            _debitAddress1 = account.PhoneInfo.AddressLine1;
            _debitCity = account.PhoneInfo.City;
            _debitState = account.PhoneInfo.State;
            _debitZip = account.PhoneInfo.ZipCode;
            _creditFirstName = account.PhoneInfo.FirstName;
            _creditLastName = account.PhoneInfo.LastName;
            _creditCity = account.PhoneInfo.City;
            _creditState = account.PhoneInfo.State;
            _creditZip = account.PhoneInfo.ZipCode;

            // When includePhone is false, or BestNumber is null, the phone stays null.
            if (includePhone)
            {
                _phone = account.PhoneInfo.BestNumber?.FormatUsPhoneNumber();
            }
        }
    }
}
