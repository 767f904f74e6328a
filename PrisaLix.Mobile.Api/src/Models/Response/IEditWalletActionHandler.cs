using System.Threading.Tasks;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Handles the actions on a wallet shown in a list (set as Wallet.WalletEditActionHandler).
    /// </summary>
    public interface IEditWalletActionHandler
    {
        Task<bool> OnWalletEdition(Wallet wallet);
        Task<bool> OnWalletNicknameEdition(Wallet wallet);
        Task<bool> OnWalletPress(Wallet wallet);
        Task OnWalletUpdate(Wallet wallet);
    }
}
