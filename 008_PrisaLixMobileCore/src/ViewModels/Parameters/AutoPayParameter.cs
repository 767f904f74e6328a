using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="AutoPayParameter"/> is the navigation argument passed to the ViewModel specified in <see cref="SelectPaymentDateViewModel"/>.
    /// </summary>
    public sealed class AutoPayParameter
    {
        /// <summary>
        /// The account whose autopay date is being chosen; set only in the constructor.
        /// </summary>
        private Account _account;

        public Account Account
        {
            get => _account;
            private set => _account = value;
        }

        public AutoPayParameter(Account account)
        {
            this.Account = account;
        }
    }
}
