/*
 * Lays out payment methods as grouped sections with tap actions, and lists notification
 * subscriptions as rows of switches. GroupedTableViewWithActionsSource treats each GroupedItem in
 * ItemsSource as a section and that group's Items as its rows, and GetItemAt hands those rows to
 * the base class. PaymentMethodsTableViewSource adds a header for each group that reports its main
 * action. A row tap toggles the group's flag and passes the tapped wallet to its handler. A header
 * tap runs the main action command when it accepts the group and otherwise the add-payment-method
 * command, so both command setters are expected to have run first.
 */
using Cirrious.FluentLayouts.Touch;
using System;
using System.Windows.Input;
using Foundation;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using MvvmCross.Platforms.Ios.Binding;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Plugin.Color.Platforms.Ios;
using PrisaLix.Mobile.Core.Converters;
using MvvmCross.Converters;
using System.Linq;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Views.Cells;
using MvvmCross.Commands;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// Only entries of ItemsSource that are GroupedItem count as sections; any other objects in the
    /// source are skipped.
    /// </summary>
    public class GroupedTableViewWithActionsSource<GroupedItem, T> : TableViewWithActionsSource<T>
        where GroupedItem : IListGroupItem<T>
        where T : class
    {
        public GroupedTableViewWithActionsSource(UITableView tableView, Type cellType, string cellIdentifier = null)
            : base(tableView, cellType, cellIdentifier)
        {
        }

        /// <summary>
        /// One section per group; each row is an item of its group.
        /// </summary>
        public override nint NumberOfSections(UITableView tableView)
        {
            // A null ItemsSource gives zero sections; a source holding two groups and one other
            // object gives 2.
            return ItemsSource?.OfType<GroupedItem>().Count() ?? 0;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // A missing group, or a group whose Items is null, yields zero rows.
            return GetGroup(section)?.Items?.Count ?? 0;
        }

        protected override object GetItemAt(NSIndexPath indexPath)
        {
            // ElementAtOrDefault at both levels means an out-of-range section or row returns the
            // default value instead of throwing.
            return GetGroup(indexPath.Section)?.Items?.ElementAtOrDefault((int)indexPath.Row);
        }

        /// <summary>
        /// Sections are counted by position among GroupedItem entries only, so section 1 is the
        /// second group even if other objects sit between the groups.
        /// </summary>
        protected GroupedItem GetGroup(nint section)
        {
            return ItemsSource == null ? default : ItemsSource.OfType<GroupedItem>().ElementAtOrDefault((int)section);
        }
        private void setup()
        {
            TableView?.InvalidateIntrinsicContentSize();
        }
    }

    public sealed partial class PaymentMethodsTableViewSource : GroupedTableViewWithActionsSource<PaymentMethodListGroup, Wallet>
    {
        /// <summary>
        /// Built by the AddNewPaymentMethodCommand setter and null until that setter runs.
        /// </summary>
        private MvxSafeAsyncCommand _addNewPaymentMethodCommand;

        public PaymentMethodsTableViewSource(UITableView tableView)
            : base(tableView, typeof(PaymentMethodCell), PaymentMethodCell.Key)
        {
            // Registering the header class lets GetViewForHeader dequeue headers by this
            // identifier.
            tableView.RegisterClassForHeaderFooterViewReuse(typeof(PaymentMethodsTableHeaderView), PaymentMethodsTableHeaderView.Key);
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            // A new header is built when nothing is dequeued or the dequeued view is of another
            // type.
            var header = tableView.DequeueReusableHeaderFooterView(PaymentMethodsTableHeaderView.Key) as PaymentMethodsTableHeaderView ?? new PaymentMethodsTableHeaderView();
            header.ViewModel = GetGroup(section);
            // Removing the handler before adding it keeps a reused header from holding it twice,
            // which would run the action twice per tap.
            header.MainActionSelected -= NotifyMainAction;
            header.MainActionSelected += NotifyMainAction;
            return header;
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            var cell = base.GetOrCreateCellFor(tableView, indexPath, item);
            // Only a PaymentMethodCell receives the wallet; a non-Wallet item sets its ViewModel
            // to null.
            if (cell is PaymentMethodCell paymentMethodCell)
            {
                paymentMethodCell.ViewModel = item as Wallet;
            }
            return cell;
        }
        /// <summary>
        /// Each assignment wraps the supplied command in a new MvxSafeAsyncCommand and replaces the
        /// previous wrapper.
        /// </summary>
        public ICommand AddNewPaymentMethodCommand { set => _addNewPaymentMethodCommand = new MvxSafeAsyncCommand(value); }

        private void Setup()
        {
            TableView?.InvalidateIntrinsicContentSize();
        }
        /// <summary>
        /// Tapping a row toggles its whole group and reloads only that section, so the group
        /// expands or collapses with animation; the wallet of the row goes to its handler as
        /// pressed.
        /// </summary>
        public sealed override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The wallet is null when the row is out of range or its item is not a Wallet; the
            // handler call at the end is then skipped.
            var wallet = GetItemAt(indexPath) as Wallet;
            // This finds the same group that GetGroup would, by position among the
            // PaymentMethodListGroup entries.
            var group = ItemsSource?.OfType<PaymentMethodListGroup>().ElementAtOrDefault((int)indexPath.Section);
            if (group != null)
            {
                group.GroupSelected = !group.GroupSelected;
                // Reloading only this section redraws it for the new GroupSelected value and
                // leaves the other groups untouched.
                tableView.ReloadSections(NSIndexSet.FromIndex(indexPath.Section), UITableViewRowAnimation.Automatic);
            }
            base.RowSelected(tableView, indexPath);
            // Nothing happens if either the wallet or its handler is null.
            wallet?.WalletEditActionHandler?.OnWalletPress(wallet);
        }

        /// <summary>
        /// The tag check keeps repeated displays of a reused header from stacking extra placeholder
        /// views.
        /// </summary>
        public sealed override void WillDisplayHeaderView(UITableView tableView, UIView headerView, nint section)
        {
            //check if header already contains and instance of the action button view and if not add one
            if (headerView.ViewWithTag((int)ViewTags.MAIN_ACTION_VIEW) == null)
            {
                // An empty view carrying the MAIN_ACTION_VIEW tag, which HeaderViewDisplayingEnded
                // later finds and removes.
                var compactView = new UIView() { Tag = (int)ViewTags.MAIN_ACTION_VIEW };
                headerView.AddSubview(compactView);
            }
            base.WillDisplayHeaderView(tableView, headerView, section);
        }

        public sealed override void HeaderViewDisplayingEnded(UITableView tableView, UIView headerView, nint section)
        {
            var tag = (int)ViewTags.MAIN_ACTION_VIEW;
            // Removing the tagged view when the header goes off screen lets the next
            // WillDisplayHeaderView add a fresh one.
            headerView.ViewWithTag(tag)?.RemoveFromSuperview();
            base.HeaderViewDisplayingEnded(tableView, headerView, section);
        }

        /// <summary>
        /// Headers raise this through MainActionSelected and pass their own group.
        /// </summary>
        private void NotifyMainAction(object sender, PaymentMethodListGroup args)
        {
            // When the main action command refuses the group, the add-payment-method command runs
            // instead, but only if it can execute.
            if (_mainActionSelectedCommand.CanExecute(args))
                _mainActionSelectedCommand.Execute(args);
            else
            {
                if (_addNewPaymentMethodCommand.CanExecute())
                    _addNewPaymentMethodCommand.Execute();
            }
        }
    }

    /// <summary>
    /// Every item gets the same switches cell, whatever its type.
    /// </summary>
    public sealed class NotificationSubscriptionsViewSource : MvxTableViewSource
    {
        static NotificationSubscriptionsViewSource()
        {
        }

        public NotificationSubscriptionsViewSource(UITableView tableView)
            : base(tableView)
        {
        }

        /// <summary>
        /// One row of e-mail and text switches per subscription.
        /// </summary>
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // Dequeuing without an index path returns null when no cell is queued under that name,
            // so a new cell is built then.
            return tableView.DequeueReusableCell(nameof(Views.Custom.NotificationTypeSwitchesCell)) ?? new Views.Custom.NotificationTypeSwitchesCell();
        }
    }
}
