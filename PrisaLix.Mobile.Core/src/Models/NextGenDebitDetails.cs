using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class NextGenDebitDetails
    {
        public string Hmac { set; get; }

        public long Timestamp { set; get; }

        public string CreditAccount { set; get; }

        public string Language { set; get; }

        public string EmailAddress { set; get; }

        public string PastDueAmount { set; get; }

        public string DebitAddress { set; get; }

        public string FirstName { set; get; }

        public string LastName { set; get; }

        public string TotalAmountDue { set; get; }

        public string PaymentNavigation { set; get; }

        /// <summary>
        /// The customer has an active debit card, or one in the wallet.
        /// </summary>
        public bool HasActiveCardOrWalletWithDebitCard { set; get; }

        /// <summary>
        /// Merges the outgoing request with its reply; the Hmac and Timestamp come from the
        /// response, everything else echoes the request. Both arguments must be non-null.
        /// </summary>
        public NextGenDebitDetails(NextGenDebitRequest request, NextGenDebitResponse response)
        {
            Hmac = response.HMAC;
            Timestamp = response.Timestamp;
            CreditAccount = request.CreditAccount;
            Language = request.Language;
            EmailAddress = request.EmailAddress;
            PastDueAmount = request.PastDueAmount;
            DebitAddress = request.DebitAddress;
            FirstName = request.FirstName;
            LastName = request.LastName;
            TotalAmountDue = request.TotalAmountDue;
            PaymentNavigation = request.PaymentNavigation;
        }
    }
}
