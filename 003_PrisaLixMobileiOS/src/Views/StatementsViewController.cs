/*
 * Shows the selected account's label, a table of statements and a paperless button in a vertical
 * stack pinned to every edge of the root view. The table uses StatementsTableViewSource, and
 * selecting a row passes the item to OpenStatementPdfCommand. CreateBindings reads the fields
 * CreateView assigns, so it relies on CreateView having run first.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Sources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The selected loan's statements by date; a row opens the statement's PDF, and the button
    /// below offers paperless statements to an eligible loan.
    /// </summary>
    public sealed class StatementsViewController : PushedNavigationViewController<StatementsViewModel>
    {
        private UILabel _accountLabel;
        private UITableView _tableView;
        /// <summary>
        /// The field is typed as the base MvxTableViewSource because ItemsSource and
        /// SelectionChangedCommand are all the bindings use.
        /// </summary>
        private MvxTableViewSource _source;
        private PaddedButton _paperlessButton;
        private UIStackView _stackView;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateView()
        {
            base.CreateView();

            _accountLabel = new UILabel();
            _tableView = new UITableView { RowHeight = UITableView.AutomaticDimension };
            _source = new StatementsTableViewSource(_tableView);
            _tableView.Source = _source;
            _paperlessButton = new PaddedButton();
            // The title is set once from AppResources, not bound, so it does not change with the
            // view model.
            _paperlessButton.SetTitle(AppResources.PaperlessGoPaperless, UIControlState.Normal);

            // The array order is the on-screen order from top to bottom: the account label, the
            // statements, then the button.
            _stackView = new UIStackView(new UIView[] { _accountLabel, _tableView, _paperlessButton })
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
            var set = this.CreateBindingSet<StatementsViewController, StatementsViewModel>();
            set.Bind(_accountLabel).For(v => v.Text).To(vm => vm.SelectedAccount.AccountSelectText);
            set.Bind(_source).For(v => v.ItemsSource).To(vm => vm.Statements);
            set.Bind(_source).For(v => v.SelectionChangedCommand).To(vm => vm.OpenStatementPdfCommand);
            // The button hides whenever IsPaperlessEligible is false. Its tap, bound on the next
            // line, runs TogglePaperlessCommand.
            set.Bind(_paperlessButton).For("Visible").To(vm => vm.IsPaperlessEligible);
            set.Bind(_paperlessButton).To(vm => vm.TogglePaperlessCommand);
            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }
    }
}
