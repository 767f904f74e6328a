using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MvvmCross.Commands;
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

        /// <summary>
        /// A group of wallets, or (with a command) the entry that adds a payment method.
        /// </summary>
        public PaymentMethodListGroup(string title, string description, List<Wallet> wallets = null, IMvxAsyncCommand<PaymentMethodListGroup> command = null)
        {
            Title = title;
            Description = description;
            Wallets = wallets;
            Command = command;
            _isAddEntry = command != null;
            // The add entry is the bank (debit) group: its header offers to add one.
            IsDebitGroup = _isAddEntry;
        }

        private readonly bool _isAddEntry;

        public string Description { get; set; }

        public List<Wallet> Wallets { get => Items; set => Items = value; }

        /// <summary>
        /// Why the add entry is disabled; null while it is enabled.
        /// </summary>
        public string DisabledText { get; set; }

        public IMvxAsyncCommand<PaymentMethodListGroup> Command { get; set; }

        /// <summary>
        /// The rows the group shows: its wallets, or the add entry itself.
        /// </summary>
        public int TotalWallets => (Wallets?.Count ?? 0) + (_isAddEntry ? 1 : 0);

        /// <summary>
        /// Whether the group is opened to show its wallets.
        /// </summary>
        public bool GroupSelected { get; set; }
    }
}
