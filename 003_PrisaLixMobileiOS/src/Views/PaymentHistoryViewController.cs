/*
 * Shows a loan's payment entries in a table inside a vertical stack, with two empty-state labels
 * above it and a transaction-history button below. CreateView builds the views and gives the table
 * an MvvmCross simple source whose rows are PaymentHistoryEntryCell. CreateConstraints pins the
 * stack to all four edges of the root view. CreateBindings then connects every view to
 * PaymentHistoryViewModel, and it reads the fields CreateView assigns, so it depends on CreateView
 * having run first.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Cells;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The selected loan's payments, newest first; a row opens its detail, and the note below the
    /// list opens the transaction history.
    /// </summary>
    public sealed class PaymentHistoryViewController : PushedNavigationViewController<PaymentHistoryViewModel>
    {
        private UILabel _emptyStateHeaderLabel;
        private UILabel _emptyStateMessageLabel;
        private UITableView _tableView;
        /// <summary>
        /// Kept as a field so CreateBindings can bind the rows and the row selection to it after
        /// CreateView creates it.
        /// </summary>
        private MvxTableViewSource _source;
        private PaddedButton _transactionHistoryButton;
        private UIStackView _stackView;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateView()
        {
            base.CreateView();

            _emptyStateHeaderLabel = new UILabel();
            _emptyStateMessageLabel = new UILabel { Lines = 0 };
            // AutomaticDimension lets each PaymentHistoryEntryCell take its height from its own
            // constraints.
            _tableView = new UITableView { RowHeight = UITableView.AutomaticDimension };
            _source = new MvxSimpleTableViewSource(_tableView, typeof(PaymentHistoryEntryCell));
            // The table reads its rows from this source, so without this assignment nothing bound
            // to ItemsSource appears.
            _tableView.Source = _source;
            _transactionHistoryButton = new PaddedButton();

            // The array order is the on-screen order from top to bottom: empty-state header,
            // empty-state message, the list, then the button.
            _stackView = new UIStackView(new UIView[] { _emptyStateHeaderLabel, _emptyStateMessageLabel, _tableView, _transactionHistoryButton })
            {
                Axis = UILayoutConstraintAxis.Vertical
            };
            View.AddSubview(_stackView);
        }

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
            View.AddConstraints(_stackView.AtTopOf(View), _stackView.AtLeftOf(View), _stackView.AtRightOf(View), _stackView.AtBottomOf(View));
        }

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            var set = this.CreateBindingSet<PaymentHistoryViewController, PaymentHistoryViewModel>();
            set.Bind(_source).For(v => v.ItemsSource).To(vm => vm.PaymentHistoryAndNotesCellCollection);
            // Tapping a row passes the selected item to ShowPaymentDetailCommand.
            set.Bind(_source).For(v => v.SelectionChangedCommand).To(vm => vm.ShowPaymentDetailCommand);
            set.Bind(_emptyStateHeaderLabel).For(v => v.Text).To(vm => vm.EmptyStateHeaderCopy);
            // Both empty-state labels are bound to the same IsEmptyStateVisible flag, so they
            // appear and hide together.
            set.Bind(_emptyStateHeaderLabel).For("Visible").To(vm => vm.IsEmptyStateVisible);
            set.Bind(_emptyStateMessageLabel).For(v => v.Text).To(vm => vm.EmptyStateMessageCopy);
            set.Bind(_emptyStateMessageLabel).For("Visible").To(vm => vm.IsEmptyStateVisible);
            set.Bind(_transactionHistoryButton).For("Title").To(vm => vm.TransactionHistoryNoteText);
            set.Bind(_transactionHistoryButton).For("Visible").To(vm => vm.IsTransactionHistoryVisible);
            // With no For target, this binds the button's tap, so a tap runs
            // ShowTransactionHistoryCommand.
            set.Bind(_transactionHistoryButton).To(vm => vm.ShowTransactionHistoryCommand);
            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }
    }
}
