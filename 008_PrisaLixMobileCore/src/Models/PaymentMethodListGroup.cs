using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A group of wallets in the payment method list. IsDebitGroup separates debit from other
    /// methods, and the handler serves the group's add action.
    /// </summary>
    public sealed class PaymentMethodListGroup : ListGroupItem<Wallet>
    {
        private bool _isDebitGroup;
        private string _title;
        private string _actionTitle;
        private IAddWalletActionHandler _addWalletActionHandler;

        public bool IsDebitGroup
        {
            get => _isDebitGroup;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isDebitGroup = value;
        }

        public string Title
        {
            get => _title;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _title = value;
        }

        public string ActionTitle
        {
            get => _actionTitle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _actionTitle = value;
        }

        public IAddWalletActionHandler AddWalletActionHandler
        {
            get => _addWalletActionHandler;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _addWalletActionHandler = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymentMethodListGroup()
        {

        }
    }
}
