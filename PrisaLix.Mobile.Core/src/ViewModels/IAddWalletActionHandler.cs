/*
 * Handles moving to the add-wallet flow for a given payment method group.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public interface IAddWalletActionHandler
    {
        Task GoToAddWallet(PaymentMethodListGroup group);
    }
}
