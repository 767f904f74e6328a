/*
 * Shows a table of privacy and security links with a small padded label underneath it. The modal
 * title follows the view model's Title. A MvxStandardTableViewSource turns each item into a
 * default-style cell with a disclosure arrow and sends selections to OpenBrowserCommand.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core.ViewModels;
using UIKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using PrisaLix.Mobile.iOS.Themes;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class PrivacySecurityViewController : ModalNavigationViewController<PrivacySecurityViewModel>
    {
        /// <summary>
        /// The table's fixed height in points. It does not grow with its rows; rows beyond 250
        /// points scroll inside the table.
        /// </summary>
        private const int ESTIMATED_TABLEVIEW_HEIGHT = 250;

        private UITableView _tableView;
        private PaddedLabel _uniqueIdentifierLabel;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateView()
        {
            _tableView = new UITableView()
            {
                SeparatorStyle = UITableViewCellSeparatorStyle.None,
                BackgroundColor = UIColor.Clear,
            };
            View.Add(_tableView);

            _uniqueIdentifierLabel = new PaddedLabel
            {
                Font = Fonts.Small,
                Padding = UIConstants.Padding,
                PaddingBetweenText = 0,
                Border = Border.None,
            };
            View.Add(_uniqueIdentifierLabel);
        }

        protected sealed override void CreateConstraints()
        {
            _tableView.AtTopOf(View);
            _tableView.AtLeftOf(View);
            _tableView.AtRightOf(View);
            _tableView.Height().EqualTo(ESTIMATED_TABLEVIEW_HEIGHT);

            // The label sits directly below the table at full width and has no bottom constraint.
            _uniqueIdentifierLabel.Below(_tableView);
            _uniqueIdentifierLabel.AtLeftOf(View);
            _uniqueIdentifierLabel.AtRightOf(View);
        }

        protected sealed override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<PrivacySecurityViewController, PrivacySecurityViewModel>();
            bindingSet.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);

            // The rows show the links' titles; a tapped row opens its address.
            var source = new MvxStandardTableViewSource(_tableView, UITableViewCellStyle.Default, new NSString(nameof(PrivacySecurityViewController)), "TitleText Title", UITableViewCellAccessory.DisclosureIndicator);
            _tableView.Source = source;
            bindingSet.Bind(source).To(vm => vm.Items);
            bindingSet.Bind(source).For(v => v.SelectionChangedCommand).To(vm => vm.OpenBrowserCommand);

            bindingSet.Apply();
        }

        public sealed override void ViewDidLayoutSubviews()
        {
            base.ViewDidLayoutSubviews();
        }
    }
}
