/*
 * Shows the user's notification settings: an email and phone summary, a pending SMS opt-in notice,
 * and a table of subscriptions. CreateView builds the three parts through helper methods and
 * places them in the inherited Container. CreateConstraints makes the container use its full size.
 * CreateBindings feeds the table from Subscriptions and shows the opt-in notice only while
 * IsOptInPending is true.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class NotificationsAndAlertsViewController : PushedNavigationViewController<NotificationsAndAlertsViewModel>
    {
        private StackView _accountInfoContainer;
        private StackView _optInPendingContainer;

        private FieldLabelWithValueView _emailView;
        private UIView _contentDivider;
        private FieldLabelWithValueView _phoneNumberView;

        private LabelWithLeftIcon _optInPendingImageView;

        private UITableView _tableView;
        private MvxTableViewSource _source;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        protected override sealed void CreateView()
        {
            base.CreateView();

            // Sets 512 by 240 points as the preferred content size, for containers that use it.
            PreferredContentSize = new CGSize(512, 240);

            CreateAccountInfoView();

            CreateOptInPendingView();

            CreateNotificationSubscriptionsView();

            // The parts, top to bottom, in the screen's content stack.
            Container.Subviews = new UIView[] { _accountInfoContainer, _optInPendingContainer, _tableView };
        }

        private void CreateAccountInfoView()
        {
            // The email row starts with the resource's pending text until the binding supplies
            // EmailAddress. Row separators are off because a one-point divider is drawn between
            // the two rows.
            _emailView = new FieldLabelWithValueView { Id = "Email", Title = CommonResources.EmailLabel, Value = CommonResources.EmailPendingText, Separator = UITableViewCellSeparatorStyle.None };

            _contentDivider = new UIView();
            _contentDivider.BackgroundColor = UIColor.FromRGB(0xED, 0xEE, 0xEd);
            _contentDivider.SetHeight(1);

            _phoneNumberView = new FieldLabelWithValueView { Id = "PhoneNumber", Title = CommonResources.PhoneNumberLabel, Separator = UITableViewCellSeparatorStyle.None };

            // Margins are 12 on top and bottom and 16 at the sides, around the email, divider and
            // phone rows.
            _accountInfoContainer = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(12, 16, 12, 16),
                Subviews = new UIView[]
               {
                    _emailView,
                    _contentDivider,
                    _phoneNumberView,
               }
            };
        }

        private void CreateOptInPendingView()
        {
            // The notice pairs an icon with a fixed text constant.
            _optInPendingImageView = new LabelWithLeftIcon
            {
                Text = Core.Constants.TextConstants.Text_Sms_Opt_In_Pending,
                Image = ImageProvider.GetImage(ImageResource.OptInPendingIcon)
            };

            // This stack has only a 16-point left margin and 24 below, with no top or right
            // margin.
            _optInPendingContainer = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(0, 16, 24, 0),
                Subviews = new UIView[] { _optInPendingImageView }
            };
        }

        private void CreateNotificationSubscriptionsView()
        {
            // Row heights are automatic, estimated at 140 points, with separators and margins
            // running to the edges.
            _tableView = new UITableView
            {
                SeparatorInset = new UIEdgeInsets(0, 0, 0, 0),
                LayoutMargins = new UIEdgeInsets(0, 0, 0, 0),
                RowHeight = UITableView.AutomaticDimension,
                EstimatedRowHeight = 140
            };
            // The subscriptions source is attached in CreateView, so ItemsSource has a target when
            // CreateBindings runs.
            _source = new Sources.NotificationSubscriptionsViewSource(_tableView);
            _tableView.Source = _source;
        }

        protected override sealed void CreateConstraints()
        {
            base.CreateConstraints();

            // Base constraints are applied first, then the container takes its full size.
            Container.UseFullSize();
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<NotificationsAndAlertsViewController, NotificationsAndAlertsViewModel>();

            bindings.Bind(_source).For(v => v.ItemsSource).To(vm => vm.Subscriptions);
            // Selection runs the view model's NotificationSubscriptionValueChangedCommand, looked
            // up by its name.
            bindings.Bind(_source).For(v => v.SelectionChangedCommand).To("NotificationSubscriptionValueChangedCommand");

            bindings.Bind(_emailView).For(v => v.Value).To(vm => vm.EmailAddress);
            bindings.Bind(_phoneNumberView).For(v => v.Value).To(vm => vm.PhoneNumber);

            bindings.Bind(_optInPendingContainer).For(v => v.Visible()).To(vm => vm.IsOptInPending);
            bindings.Apply();
        }

    }
}
