using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="AddEditPaymentResultParameter"/> is the navigation argument received when navigating back from <see cref="AddCreditCardViewModel"/> or <see cref="EditCreditCardViewModel"/>.
    /// The navigation argument is empty for cases of cancellation and is filled in for all other cases.
    /// </summary>
    public sealed class AddEditPaymentResultParameter
    {
        /// <summary>
        /// The wallet can only be set through the constructor.
        /// </summary>
        private Wallet _wallet;

        /// <summary>
        /// <see cref="Wallet"/> being added/edited/deleted.
        /// </summary>
        public Wallet Wallet
        {
            get => _wallet;
            private set => _wallet = value;
        }

        /// <summary>
        /// <see cref="WalletAdded"/> is used to determine when a wallet has been successfully added
        /// </summary>
        public bool WalletAdded;

        /// <summary>
        /// Set by the caller after construction, like the other flags; all start false.
        /// </summary>
        public bool WalletUpdated;

        /// <summary>
        /// <see cref="WalletDeleted"/> is used to determine when a wallet has been successfully deleted
        /// </summary>
        public bool WalletDeleted;

        /// <summary>
        /// Set separately from the add, update and delete flags by whoever builds the result.
        /// </summary>
        public bool IsSaved;
        public bool Success => WalletAdded || WalletUpdated || WalletDeleted;

        public AddEditPaymentResultParameter(Wallet wallet)
        {
            this.Wallet = wallet;
        }
    }
}
