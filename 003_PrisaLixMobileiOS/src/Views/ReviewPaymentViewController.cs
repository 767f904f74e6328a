/*
 * Builds the payment review screen. A tinted top stack holds the Speedpay or promo logo, the total
 * due, the make and model, the make logo and the account details. A fields stack follows with the
 * email entry, the terms checkbox and the disclaimer, and a bottom stack holds the submit button.
 * CreateView must call the Draw methods in order, because each adds to stacks made by the one
 * before, and DrawContinueButton anchors to _mainStackView and reads the logo, account view and
 * disclaimer. View-model flags read once in DrawContinueButton decide what shows.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Views.Cells;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Base;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using UIKit;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.iOS.Themes;

namespace PrisaLix.Mobile.iOS.Views
{
	public sealed class ReviewPaymentViewController : PushedNavigationViewController<ReviewPaymentViewModel>
	{
        private UIStackView _bottomButtonStack;
        private UIView _buttonToSponsorSpacerView;
        private PaddedLabel _DCLADisclaimerLabel;
        private BorderedTextField _emailTextField;
        private PaddedLabel _emailTitleLabel;
        private UIView _emailToCheckboxSeparator;
        private InlineValidationView _emailValidationView;
        private UIStackView _fieldsStack;
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;
        private UIStackView _mainStackView;
        private UILabel _makeAndModelLabel;
        private UIImageView _makeLogo;
        private AccountInfoDetailsView _paymentInfoView;
        private UIImageView _speedPayLogo;
        private PaddedButton _submitPaymentButton;
        private InlineValidationView _termsAndConditionsValidationView;
        private CheckboxView _termsOfServiceCheckbox;
        private UIStackView _topDetailsContainerStack;
        private UILabel _totalDueLabel;
        private UIView _viewToButtonSpacerView;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

		protected sealed override bool DetectViewTap => true;

		/// <summary>
		/// Tap detection is on here but keyboard hiding on tap is off, unlike the other flags on
		/// this screen.
		/// </summary>
		protected sealed override bool HideKeyboardOnViewTap => false;

		protected sealed override bool DetectKeyboardAppearance => true;

		protected sealed override bool UseScrollViewForEntireView => true;

		#region Setters

		/// <summary>
		/// Binding target for the view model's Interaction; the setter attaches
		/// OnInteractionRequested through WithSubscription.
		/// </summary>
		public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            set => _interaction = value.WithSubscription(OnInteractionRequested);
        }

        #endregion Setters

        #region Creation

        protected sealed override void CreateView()
		{
			base.CreateView();
			DrawTopContent();
			DrawAccountInfo();
			DrawInputFields();
			DrawContinueButton();
		}

        protected sealed override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<ReviewPaymentViewController, ReviewPaymentViewModel>();

            bindingSet.Bind(_emailTextField).To(vm => vm.EmailField.Value);
            bindingSet.Bind(_totalDueLabel).To(vm => vm.AmountDue);
            // The terms validation view is visible at creation (Hidden = false) only until Apply
            // sets Hidden from TermsAndConditionsField.IsValid.
            bindingSet.Bind(_termsAndConditionsValidationView).For(v => v.Hidden).To(vm => vm.TermsAndConditionsField.IsValid);
            bindingSet.Bind(_emailValidationView).For(v => v.Hidden).To(vm => vm.EmailField.IsValid);
            // The email error text is written straight to ErrorLabel from FirstErrorMessage, not
            // through InvalidMessage.
            bindingSet.Bind(_emailValidationView.ErrorLabel).For(v => v.Text).To(vm => vm.EmailField.FirstErrorMessage);

            var infoTransformation = new PaymentInfoDataTransformation();

            // The account number value is passed through the PaymentInfoDataTransformation
            // converter instance created just above.
            bindingSet.Bind(_paymentInfoView.AccountNumberValue).To(vm => vm.PaymentAccount).WithConversion(infoTransformation);

            bindingSet.Bind(_termsOfServiceCheckbox).For(v => v.Checked).To(vm => vm.TermsAndConditionsField.Value);
            bindingSet.Bind(_termsOfServiceCheckbox.TextView).For(v => v.Text).To(vm => vm.TermsAndConditionsText);
            bindingSet.Bind(_submitPaymentButton.InnerButton).To(vm => vm.CompletePaymentCommand);

            bindingSet.Bind(this).For(nameof(Interaction)).To(vm => vm.Interaction);

            bindingSet.Apply();
        }

        protected sealed override void CreateConstraints()
        {
            // The main stack is pinned to View's left, top and bottom edges and given View's
            // width.
            _mainStackView.AtLeftTopOf(View).Width().EqualTo().WidthOf(View);
            _mainStackView.AtBottomOf(View).Width().EqualTo().WidthOf(View);

            _topDetailsContainerStack.WithSameWidth(_mainStackView);

            _paymentInfoView.AtLeftOf(_topDetailsContainerStack, UIConstants.ButtonInset * 2).Width().EqualTo().WidthOf(_topDetailsContainerStack);

            // The fields stack is 2 × ButtonInset narrower than the top stack. For example, a
            // 375-point top stack with ButtonInset 16 leaves 343 points.
            _fieldsStack.Width().EqualTo().WidthOf(_topDetailsContainerStack).Minus(UIConstants.ButtonInset * 2);
            _paymentInfoView.Width().EqualTo().WidthOf(_topDetailsContainerStack).Minus(UIConstants.ButtonInset * 2);
        }

        /*
	     Core View Creation
	    */

        private void DrawTopContent()
        {
            // The outer vertical stack that holds the top details stack and, after DrawInputFields
            // runs, the fields stack.
            _mainStackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.FillProportionally,
            };

            // A faded-blue stack with PaddingDouble spacing and margins of 0 on top, Padding on
            // both sides and LargePadding at the bottom.
            _topDetailsContainerStack = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                BackgroundColor = UIColor.GMFadedBlue,
                Spacing = UIConstants.PaddingDouble,
                LayoutMarginsRelativeArrangement = true,
                LayoutMargins = new UIEdgeInsets(0, UIConstants.Padding, UIConstants.LargePadding, UIConstants.Padding),
            };

            _speedPayLogo = new UIImageView
            {
                Image = this.LoadThemedImage(Images.SpeedPay),
                ContentMode = UIViewContentMode.ScaleAspectFit,
                AccessibilityIgnoresInvertColors = true,
            };

            _totalDueLabel = new UILabel
            {
                AccessibilityIdentifier = "TotalDuePaymentReview",
                TextAlignment = UITextAlignment.Center,
                Font = Fonts.H4,
            };

            _makeAndModelLabel = new UILabel
            {
                AccessibilityIdentifier = "PaymentReviewCarMake",
                Font = Fonts.SmallEmphasized,
                TextColor = UIColor.FromRGB(10, 10, 10),
                TextAlignment = UITextAlignment.Center,
            };

            _makeLogo = new UIImageView { AccessibilityIgnoresInvertColors = true };

            // The arranged order is logo, total due, make and model, then make logo;
            // DrawAccountInfo appends the account details after these.
            _topDetailsContainerStack.AddArrangedSubviews(_speedPayLogo, _totalDueLabel, _makeAndModelLabel, _makeLogo);

            _mainStackView.AddArrangedSubviews(_topDetailsContainerStack);
            AddSubview(_mainStackView);
        }
        
        private void DrawAccountInfo()
        {
            _paymentInfoView = new AccountInfoDetailsView();
            _topDetailsContainerStack.AddArrangedSubview(_paymentInfoView);
        }

        private void DrawInputFields()
        {
            _fieldsStack = new UIStackView { Axis = UILayoutConstraintAxis.Vertical };

            _emailTitleLabel = new PaddedLabel
            {
                Font = Fonts.SmallEmphasized,
                Text = Strings.PaymentReviewEmailAddress,
                Padding = 0,
                PaddingBetweenText = 0,
            };

            _emailTextField = new BorderedTextField
            {
                KeyboardType = UIKeyboardType.EmailAddress,
                AutocapitalizationType = UITextAutocapitalizationType.None,
                AutocorrectionType = UITextAutocorrectionType.No,
            };

            // Hidden until the binding sets it from EmailField.IsValid.
            _emailValidationView = new InlineValidationView { Hidden = true };

            _termsOfServiceCheckbox = new CheckboxView { TranslatesAutoresizingMaskIntoConstraints = false };

            _termsAndConditionsValidationView = new InlineValidationView
            {
                Hidden = false,
                InvalidMessage = Strings.PaymentReviewTermsAndConditionsInvalid,
            };

            // Lines = 0 lets the terms text wrap onto as many lines as it needs.
            _termsOfServiceCheckbox.Label.Lines = 0;

            _DCLADisclaimerLabel = new PaddedLabel
            {
                Padding = UIConstants.LargePaddingBetweenTopViewAndContent + UIConstants.DividerTopPadding,
                PaddingBetweenText = UIConstants.PaddingDouble,
                Border = Border.Top(),
                BackgroundColor = UIColor.GMSnowWhite,
                IsAccessibilityElement = false,
                Text = Strings.DplDisclaimerDCLA,
                MinimumScaleFactor = 11 / 15.0f,
                Font = Fonts.Small.WithSize(15),
            };

            _DCLADisclaimerLabel.InnerLabel.Font = Fonts.Small.WithSize(13f);
            _DCLADisclaimerLabel.InnerLabel.TextColor = UIColor.GMCharcoalGray;

            // A hidden arranged subview takes no space in a UIStackView, so this clear spacer adds
            // nothing to the layout while it stays hidden.
            _emailToCheckboxSeparator = new UIView
            {
                BackgroundColor = UIColor.Clear,
                Hidden = true,
            };

            // The arranged order is fixed: email title, field and error, spacer, checkbox and its
            // error, then the disclaimer last.
            _fieldsStack.AddArrangedSubviews(
                _emailTitleLabel,
                _emailTextField,
                _emailValidationView,
                _emailToCheckboxSeparator,
                _termsOfServiceCheckbox,
                _termsAndConditionsValidationView,
                _DCLADisclaimerLabel);

            _mainStackView.AddArrangedSubviews(_fieldsStack);
        }

        /// <summary>
        /// Builds the bottom stack once, from view-model flags read only here, and sets the logo
        /// image and the disclaimer's visibility and text. Changing those flags later does not
        /// rebuild any of it.
        /// </summary>
        private void DrawContinueButton()
        {
            _submitPaymentButton = new PaddedButton(PrimaryButtonStyle.Instance, Strings.PaymentReviewActionButton);
            _speedPayLogo.SetContentHuggingPriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Vertical);

            // When HidePaymentReviewUponInitialization equals YES, the whole bottom stack is
            // created hidden and without a PaymentSponsorView. Any other value builds a visible
            // stack with a PaymentSponsorView under the second spacer.
            if (ViewModel.HidePaymentReviewUponInitialization == ConstVariables.YES)
            {
                _bottomButtonStack = new UIStackView(new UIView[]
                {
                _viewToButtonSpacerView = new UIView
                {
                    BackgroundColor = UIColor.GMSnowWhite,
                },

                _submitPaymentButton,

                _buttonToSponsorSpacerView = new UIView
                {
                    BackgroundColor = UIColor.GMSnowWhite,
                    Hidden = false,
                },
                })
                {
                    Axis = UILayoutConstraintAxis.Vertical,
                    Hidden = true,
                };
            }
            else
            {
                _bottomButtonStack = new UIStackView(new UIView[]
               {
                _viewToButtonSpacerView = new UIView
                {
                    BackgroundColor = UIColor.GMSnowWhite,
                },

                _submitPaymentButton,

                _buttonToSponsorSpacerView = new UIView
                {
                    BackgroundColor = UIColor.GMSnowWhite,
                },

                new PaymentSponsorView(),
               })
                {
                    Axis = UILayoutConstraintAxis.Vertical,
                };
            }

            AddSubview(_bottomButtonStack);

            // The button stack is a sibling placed directly below _mainStackView. It is inset
            // ButtonInset from both sides of ViewScrollContainerInside, and its bottom is pinned
            // to that container's bottom.
            _bottomButtonStack.TopAnchor.ConstraintEqualTo(_mainStackView.BottomAnchor).Active = true;
            _bottomButtonStack.LeadingAnchor.ConstraintEqualTo(ViewScrollContainerInside.LeadingAnchor, UIConstants.ButtonInset).Active = true;
            _bottomButtonStack.TrailingAnchor.ConstraintEqualTo(ViewScrollContainerInside.TrailingAnchor, -UIConstants.ButtonInset).Active = true;
            _bottomButtonStack.BottomAnchor.ConstraintEqualTo(ViewScrollContainerInside.BottomAnchor).Active = true;

            // YES hides the promo sponsor, the discount value and the disclaimer. Any other value
            // lets the promo flags choose the logo and the disclaimer text.
            if (ViewModel.HideSpeedpayUponInitialization == ConstVariables.YES)
            {
                _submitPaymentButton.HidePromoSponsor();
                _paymentInfoView.PromoDiscountValue.Hidden = true;
                _DCLADisclaimerLabel.Hidden = true;
            }
            else
            {
                // Only exact YES or NO changes the logo; any other value keeps the SpeedPay image
                // set in DrawTopContent.
                switch (ViewModel.ShowSpinPromoImages)
                {
                    case ConstVariables.YES:
                        _speedPayLogo.Image = this.LoadThemedImage(Images.Spin2Win);
                        break;

                    case ConstVariables.NO:
                        _speedPayLogo.Image = this.LoadThemedImage(Images.SpeedPay);
                        break;
                        
                    default:
                        // do nothing
                        break;
                }
                
                // The Spin2Win disclaimers appear only when ShowSpinPromoDisclaimers equals YES;
                // any other value gets the DCLA text.
                _DCLADisclaimerLabel.Text = ViewModel.ShowSpinPromoDisclaimers == ConstVariables.YES
                    ? Strings.Spin2WinDisclaimers
                    : Strings.DplDisclaimerDCLA;

                // An exact string comparison on whatever PromoDiscountValue holds when this runs.
                // "$0.00" hides the promo sponsor and leaves the discount value and disclaimer as
                // they are. Any other text, such as "$5.00", "$0" or null, shows the sponsor and
                // unhides both.
                switch (_paymentInfoView.PromoDiscountValue.Text == "$0.00")
                {
                    case true:
                        _submitPaymentButton.HidePromoSponsor();
                        break;
                    default:
                        _submitPaymentButton.ShowPromoSponsor();
                        _paymentInfoView.PromoDiscountValue.Hidden = false;
                        _DCLADisclaimerLabel.Hidden = false;
                        break;
                }
            }
        }

        #endregion Creation

        #region Listeners

        /// <summary>
        /// Raised through Interaction. Because it is async void, whoever raises the request is not
        /// held up while the alert waits for the user's choice.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            CancelConfirmAlertQuestion question = eventArgs.Value;

            // Wait until the user interacts with the question box.
            var answerResult = await AlertHelpers.ShowQuestion(this, question, ViewModel.Log);

            // Report the user response change back to the view model.
            question.SetAnswer(answerResult);
        }

        #endregion Listeners
    }
}
