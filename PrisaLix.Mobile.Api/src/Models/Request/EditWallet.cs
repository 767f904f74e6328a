using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Sends everything in CreateWallet plus the id of the wallet being changed.
    /// </summary>
    public sealed class EditWallet : CreateWallet
    {
        private string _walletId;

        /// <summary>
        /// Wallet id being edited.
        /// </summary>
        [JsonProperty("walletId")]
        public string WalletId
        {
            get => _walletId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _walletId = value;
        }

        /// <summary>
        /// Indicates this wallet is a temporary wallet for a payment.
        /// </summary>
        [JsonIgnore]
        public bool IsTemporaryPayment { [MethodImpl(MethodImplOptions.NoInlining)] get => PaymentType.Equals(Enums.PaymentType.DC); }
    }
}
