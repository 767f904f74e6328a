/*
 * Builds the shared layout of confirmation screens, which are shown as a root inside a navigation
 * controller with the whole view in a scroll view and no live chat icon. The sealed CreateView
 * runs the base controller's setup first. It then makes the bordered top container, the main stack
 * and the account details, rounds the container's top corners, fills the stack and adds the stack
 * to the view. Most of the other protected controls are only declared here, and CreateView does
 * not create them.
 */
using System;
using Foundation;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    [MvxRootPresentation(WrapInNavigationController = true)]
    public class BaseConfirmationViewController<TViewModel> : BaseViewController<TViewModel>
        where TViewModel : class, IMvxViewModel, IBaseViewModel
    {
        protected UIStackView TopDetailsContainerStack;

        protected UIImageView MakeLogo;
		protected BorderedView BorderedContainer;

        protected PaddedButton ReturnToDashboardButton;
        protected UIImageView SpeedPayLogo;
        protected UILabel ThankYouMessageLabel;
        protected UILabel PaymentConfirmationLabel;
        protected UIImageView ConfirmationCheckImage;
        protected PaddedLabel PrincipalPaymentConfirmationLabel;
        protected PaperlessView PromoContent;

        protected StackView MainContentStack;
        protected AccountInfoDetailsView AccountInfoDetails;
        protected PaddedLabel DCLADisclaimerLabel;

        /// <summary>
        /// Sealed to false, so no confirmation screen can show the chat icon.
        /// SetOrUpdateRightNavigationButtons then shows either the trash button or nothing.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => false;
        /// <summary>
        /// Sealed to true, so the base CreateConstraints pins the keyboard-friendly scroll view
        /// instead of MainContainerView. OverrideNavigationBar also makes the bar translucent for
        /// these screens.
        /// </summary>
        protected sealed override bool UseScrollViewForEntireView => true;

        protected sealed override void CreateView()
        {
            // Runs the base setup first. That setup reads ViewModel.Title, so the view model must
            // already be set when this runs.
            base.CreateView();

            // The shared parts: a bordered top container and the main stack with the account's
            // details.
            BorderedContainer = new BorderedView();
            MainContentStack = new StackView();
            AccountInfoDetails = new AccountInfoDetailsView();

            // Uses BorderedContainer, so it has to come after the container is created.
            DrawTopContent();

            // Fills the stack's margins and content before the stack is added to View.
            AddToMainContent();
            View.AddSubview(MainContentStack);
        }

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
        }

        private void DrawTopContent()
        {
			// Only the top-left and top-right corners take the layer's corner radius, so the
			// container's bottom edge stays square.
			BorderedContainer.Layer.MaskedCorners = CoreAnimation.CACornerMask.MinXMinYCorner | CoreAnimation.CACornerMask.MaxXMinYCorner;
        }

        private void DrawAccountInfo()
        {
        }

        private void AddToMainContent()
        {
            var sectionMargins = 20;
            // Example: with the 20-point section margin and a left safe-area inset of 44, the left
            // margin is 64. Without an inset it is 20.
            var containerLeftMargin = sectionMargins + Utilities.AppContext.SafeAreaInsets.Left;
            var containerRightMargin = sectionMargins + Utilities.AppContext.SafeAreaInsets.Right;
            // The divider's margin is two section margins, which is 40 points.
            var divider = new UIView().WithAccessAsDividerForViewWithMargin(View, sectionMargins * 2);

            MainContentStack.SetMargins(20, 0, containerLeftMargin, containerRightMargin);
            // Assigning ArrangedSubviews replaces the stack's whole content with the account
            // details followed by the divider.
            MainContentStack.ArrangedSubviews = new[]
                {
                    AccountInfoDetails, 
                    divider
            };
        }

        private void DrawReturnToDashboardButton()
        {
            // Starts from the app's primary button style, then sets the dashboard title, a
            // 20-point corner radius and a 1-point border.
            var button = this.GetPrimaryButtonStyle();

            button.SetTitle(Strings.BTN_RETURN_TO_DASH, UIControlState.Normal);
            ReturnToDashboardButton = button;
            ReturnToDashboardButton.Layer.CornerRadius = 20.0f;
            ReturnToDashboardButton.Layer.BorderWidth = 1.0f;
            SetOrUpdateRightNavigationButtons();
        }
    }
}
