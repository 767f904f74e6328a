/*
 * Lists saved payment methods in a grouped table. Its PaymentMethodsTableViewSource makes the
 * cells and sends add and edit taps to the view model's commands. Below the table are an
 * empty-state stack with an add button, a Speedpay logo container and a disclaimer.
 * CreateConstraints decides once, from HideSpeedpayUponInitialization, whether the Speedpay and
 * disclaimer areas get real space or collapse to zero height. The empty-state stack's visibility
 * follows the payment method count through a converter.
 */
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.ViewModels;
using UIKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using PrisaLix.Mobile.iOS.Sources;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class PaymentMethodsViewController : PushedNavigationViewController<PaymentMethodsViewModel>
    {
        private UIView _contentContainer;
        private UITableView _tableView;
        private UIStackView _emptyStateStackView;
        private PaddedButton _emptyStateAddPaymentButton;
        private UIView _speedPayContainer;
        private UIImageView _speedPayLogo;
        private UIStackView _disclaimerContainer;
        private PaddedLabel _DCLADisclaimerLabel;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        /// <summary>
        /// Every view hangs off one content container on View: the table, the Speedpay container
        /// holding the logo, the disclaimer stack holding the label, and the empty-state stack
        /// holding its add button.
        /// </summary>
        protected sealed override void CreateView()
        {
            base.CreateView();
            _contentContainer = new UIView();
            View.Add(_contentContainer);

            _tableView = new UITableView()
            {
                SeparatorStyle = UITableViewCellSeparatorStyle.None,
                BackgroundColor = UIColor.Clear,
                AccessibilityLabel = Strings.AccessibilityCheckOutCheckBankLogo,
            };

            _contentContainer.Add(_tableView);

            _speedPayContainer = new UIView
            {
                BackgroundColor = UIColor.GMSnowWhite,
            };
            _contentContainer.Add(_speedPayContainer);

            _speedPayLogo = new UIImageView
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                AccessibilityIgnoresInvertColors = true,
                AccessibilityLabel = Strings.AccessibilityCheckOutSpeedPayLogo,
            };
            _speedPayLogo.SetContentHuggingPriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Vertical);
            _speedPayContainer.Add(_speedPayLogo);

            _disclaimerContainer = new UIStackView
            {
                BackgroundColor = UIColor.GMSnowWhite,
                Axis = UILayoutConstraintAxis.Vertical,
                LayoutMarginsRelativeArrangement = true,
                LayoutMargins = new UIEdgeInsets(0, 0, UIConstants.Padding, 0),
            };
            _contentContainer.Add(_disclaimerContainer);

            _DCLADisclaimerLabel = new PaddedLabel
            {
                Padding = UIConstants.LargePaddingBetweenTopViewAndContent + UIConstants.DividerTopPadding,
                PaddingBetweenText = UIConstants.PaddingDouble,
                Border = Border.Top(),
                IsAccessibilityElement = false,
                Text = Strings.DplDisclaimerDCLA,
                MinimumScaleFactor = 11 / 15.0f,
                Font = Fonts.Small.WithSize(15),
                Lines = 0,
                BackgroundColor = UIColor.GMSnowWhite,
            };
            _DCLADisclaimerLabel.InnerLabel.Font = Fonts.Small.WithSize(13f);
            _DCLADisclaimerLabel.InnerLabel.TextColor = UIColor.GMCharcoalGray;

            _disclaimerContainer.AddArrangedSubview(_DCLADisclaimerLabel);
            ShouldHideKeyboardOnScroll = false;

            _emptyStateStackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
            };
            _contentContainer.Add(_emptyStateStackView);

            // With zero top and bottom padding, the empty-state stack is only as tall as the
            // button itself.
            _emptyStateAddPaymentButton = new PaddedButton(PrimaryButtonStyle.Instance, Strings.PaymentMethodAdd)
            {
                TopPadding = 0,
                BottomPadding = 0,
            };
            _emptyStateStackView.AddArrangedSubview(_emptyStateAddPaymentButton);
        }

        /// <summary>
        /// The container is inset Padding on the sides and PaddingDouble from the top. It is 2 ×
        /// PaddingDouble narrower than View and 2 × PaddingDouble + ToolBarHeight shorter. For
        /// example, with PaddingDouble 16 and ToolBarHeight 44, a 700-point view gives a 700 − 76 =
        /// 624-point container.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            _contentContainer.AtLeftOf(View, UIConstants.Padding);
            _contentContainer.AtRightOf(View, UIConstants.Padding);
            _contentContainer.AtTopOf(View, UIConstants.PaddingDouble);
            _contentContainer.WithSameWidth(View).Minus(UIConstants.PaddingDouble * 2);
            _contentContainer.WithSameHeight(View).Minus((UIConstants.PaddingDouble * 2) + UIConstants.ToolBarHeight);

            // The table's top sits PaddingHalf above the container's top. It has no bottom or
            // height constraint, so the views placed below it in the branches further down decide
            // its height.
            _tableView.AtTopOf(_contentContainer).Minus(UIConstants.PaddingHalf);
            _tableView.AtLeftOf(_contentContainer);
            _tableView.AtRightOf(_contentContainer);

            _speedPayContainer.AtLeftOf(_contentContainer, UIConstants.ButtonInset);
            _speedPayContainer.AtRightOf(_contentContainer, UIConstants.ButtonInset);

            // Weird things happen when we try and use Fluent Constraints for this because of _emptyStateStackView's arranged subview constraints.
            _emptyStateStackView.TopAnchor.ConstraintEqualTo(_tableView.BottomAnchor, -UIConstants.PaddingDouble).Active = true;
            // The leading and trailing edges are inset ButtonInset inside the container. The
            // trailing constant is negative because it is measured inward from the container's
            // trailing edge. The top, set just above, sits PaddingDouble above the table's bottom,
            // so the stack overlaps the table.
            _emptyStateStackView.LeadingAnchor.ConstraintEqualTo(_contentContainer.LeadingAnchor, UIConstants.ButtonInset).Active = true;
            _emptyStateStackView.TrailingAnchor.ConstraintEqualTo(_contentContainer.TrailingAnchor, -UIConstants.ButtonInset).Active = true;

            // Only the exact value ConstVariables.NO gives Speedpay real space: its container and
            // the disclaimer label are pinned to the container's bottom, and Speedpay starts
            // Padding above the table's bottom edge. Any other value stacks a zero-height Speedpay
            // container and a zero-height disclaimer container under the table.
            if (ViewModel.HideSpeedpayUponInitialization == ConstVariables.NO)
            {
                _speedPayContainer.AtBottomOf(_contentContainer);
                _DCLADisclaimerLabel.AtBottomOf(_contentContainer);

                _speedPayContainer.Below(_tableView, -UIConstants.Padding);
            }
            else
            {
                _speedPayContainer.Below(_tableView);
                _speedPayContainer.Height().EqualTo(0);

                _disclaimerContainer.Below(_speedPayContainer);
                _disclaimerContainer.AtBottomOf(_contentContainer);
                _disclaimerContainer.Height().EqualTo(0);
            }

            // The logo fills its container vertically and is centered horizontally. When the
            // container is held at zero height, the logo's height is zero as well.
            _speedPayLogo.AtTopOf(_speedPayContainer);
            _speedPayLogo.AtBottomOf(_speedPayContainer);
            _speedPayLogo.WithSameCenterX(_speedPayContainer);
            _speedPayLogo.Height().GreaterThanOrEqualTo(0);
        }

        protected sealed override void CreateBindings()
        {
            // The grouped wallet source makes its own cells; its add row runs the add command.
            var dataSource = new PaymentMethodsTableViewSource(_tableView)
            {
                AddNewPaymentMethodCommand = ViewModel.AddPaymentMethodCommand,
                MainActionSelectedCommand = ViewModel.EditPaymentMethodCommand,
            };
            _tableView.Source = dataSource;

            var bindingSet = this.CreateBindingSet<PaymentMethodsViewController, PaymentMethodsViewModel>();

            bindingSet.Bind(dataSource).To(vm => vm.GroupedPaymentMethods);
            // Hidden is derived from PaymentMethods.Count through the TableViewOrEmptyState
            // converter, while the table is fed the separate GroupedPaymentMethods property.
            bindingSet.Bind(_emptyStateStackView).For(v => v.BindHidden()).To(vm => vm.PaymentMethods.Count).WithConversion("TableViewOrEmptyState");
            bindingSet.Bind(_emptyStateAddPaymentButton.InnerButton).To(vm => vm.AddPaymentMethodCommand);
            bindingSet.Apply();

            // ReloadData runs after Apply, so the table redraws with whatever items the binding
            // has just supplied.
            _tableView.ReloadData();
        }
    }
}
