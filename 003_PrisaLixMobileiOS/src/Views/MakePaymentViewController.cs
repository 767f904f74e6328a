/*
 * Shows the make-payment form inside the base ScrollView: a header with vehicle and amount due,
 * account details, three tap-to-edit rows for amount, payment method and date, an inline date
 * picker and a review button. CreateView builds nested stacks, registers one inline validation
 * view per field under that field's Id, then calls four Draw helpers that fill the stacks it has
 * just made. CreateBindings links everything to MakePaymentViewModel: HasPaymentInfoSet shows the
 * form, and HasSuccessfulPayment hides the review button, disclaimer, header stack and bottom area
 * while passing the payment result to the account info view. The date picker opens and closes
 * through a view model callback, and the appear and disappear overrides forward the lifecycle to
 * the view model.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.iOS.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class MakePaymentViewController
        : PushedNavigationViewController<MakePaymentViewModel>
    {
        /// <summary>
        /// Each of the three input rows is paired with an InlineValidationView that sits directly
        /// below it in _fieldsStack.
        /// </summary>
        private TwoColumnButtonTextFieldWithImage _amountToPayButton;
        private InlineValidationView _amountToPayValidationView;
        private StackView _bottomButtonStack;
        /// <summary>
        /// Spacer views made by AddSpacer; their background colour follows HasPaymentInfoSet
        /// through a converter.
        /// </summary>
        private UIView _buttonToSponsorSpacerView;
        private DatePicker _datePicker;
        private PaddedLabel _DCLADisclaimerLabel;
        private StackView _fieldsStack;
        private StackView _mainStackView;
        private PaddedLabel _makeAndModelLabel;
        private UIImageView _makeLogo;
        private TwoColumnButtonTextFieldWithImage _paymentDateButton;
        private PaddedLabel _paymentDateDisclaimer;
        private InlineValidationView _paymentDateValidationView;
        private AccountInfoDetailsView _paymentInfoView;
        private TwoColumnButtonTextFieldWithImage _paymentMethodButton;
        private InlineValidationView _paymentMethodValidationView;
        private PaddedButton _reviewPaymentButton;
        private UIImageView _speedPayLogo;
        private UIStackView _topDetailsContainerStack;
        private UILabel _totalDueLabel;
        private UIView _viewToButtonSpacerView;
        /// <summary>
        /// Created with the controller rather than in CreateView; only its Hidden state is bound
        /// here, and it hides after a successful payment.
        /// </summary>
        private readonly UIView _whiteAreaViewAboveToolbar = new UIView();


        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        protected override sealed bool UseScrollViewForEntireView => true;

        protected override sealed bool DetectViewTap => true;

        protected override sealed bool HideKeyboardOnViewTap => true;

        /// <summary>
        /// Setter-only target of the PaymentDatePickerVisible binding: the same flag decides
        /// whether the date row shows its value and whether it appears selected.
        /// </summary>
        public bool ShowPaymentDatePicker
        {
            set
            {
                _paymentDateButton.ValueDisplayed = value;
                _paymentDateButton.Selected = value;
            }
        }

        /// <summary>
        /// base.CreateView runs first; the Draw helpers run last because each one fills a stack
        /// created above: DrawTopContent and DrawAccountInfo fill _topDetailsContainerStack,
        /// DrawFieldButtons inserts into _fieldsStack, and DrawContinueButton adds to
        /// _bottomButtonStack.
        /// </summary>
        protected override sealed void CreateView()
        {
            base.CreateView();
            // The data context supplies each field's Id, label and placeholder.
            var dataContext = ViewModel.DataContext;

            _amountToPayValidationView = new InlineValidationView();
            ValidatableViews.TryAdd(dataContext.AmountToPay.Id, _amountToPayValidationView);
            // Only the amount row opens a decimal keypad; the method and date rows have their text
            // fields disabled in DrawFieldButtons and act as buttons.
            _amountToPayButton = new TwoColumnButtonTextFieldWithImage(
                dataContext.AmountToPay.Label,
                dataContext.AmountToPay.Placeholder,
                UIKeyboardType.DecimalPad,
                _amountToPayValidationView);

            _paymentMethodValidationView = new InlineValidationView();
            ValidatableViews.TryAdd(dataContext.PaymentMethod.Id, _paymentMethodValidationView);
            _paymentMethodButton = new TwoColumnButtonTextFieldWithImage(
                dataContext.PaymentMethod.Label,
                dataContext.PaymentMethod.Placeholder,
                _paymentMethodValidationView);

            _paymentDateValidationView = new InlineValidationView();
            ValidatableViews.TryAdd(dataContext.PaymentDate.Id, _paymentDateValidationView);
            _paymentDateButton = new TwoColumnButtonTextFieldWithImage(
                dataContext.PaymentDate.Label,
                dataContext.PaymentDate.Placeholder,
                _paymentDateValidationView);

            // Starts hidden; from then on its visibility is bound to PaymentDatePickerVisible.
            _datePicker = new DatePicker
            {
                Hidden = true
            };

            _reviewPaymentButton = new PaddedButton();
            _bottomButtonStack = new StackView
            {
                SpacingType = SpacingType.ExtraSmall,
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Center,
                Distribution = UIStackViewDistribution.EqualCentering,
                Subviews = new UIView[]
                {
                    _reviewPaymentButton
                }
            };
            // The spacer follows the review button; after DrawContinueButton the stack holds the
            // button, this spacer and the disclaimer, in that order.
            _buttonToSponsorSpacerView = _bottomButtonStack.AddSpacer(ScalingHelper.IPhoneSmall);

            _topDetailsContainerStack = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Alignment = UIStackViewAlignment.Center,
                Spacing = (float)SpacingType.ExtraSmall,
            };
            // This spacer is the first view in the top stack, so it sits above the two header rows
            // and the account info view that are added later.
            _viewToButtonSpacerView = _topDetailsContainerStack.AddSpacer(ScalingHelper.IPhoneSmall);

            // Top to bottom: header, then each input row followed by its validation view, then the
            // button area; the date disclaimer is inserted later.
            _fieldsStack = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = (float)SpacingType.ExtraSmall,
                Subviews = new UIView[]
                {
                    _topDetailsContainerStack,
                    _amountToPayButton,
                    _amountToPayValidationView,
                    _paymentMethodButton,
                    _paymentMethodValidationView,
                    _paymentDateButton,
                    _paymentDateValidationView,
                    _bottomButtonStack
                }
            };

            // The form sits above the date picker; only _mainStackView is added to ScrollView.
            _mainStackView = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = (float)SpacingType.ExtraSmall,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Subviews = new UIView[]
                {
                    _fieldsStack,
                    _datePicker,
                }
            };
            ScrollView.AddSubview(_mainStackView);

            DrawTopContent();
            DrawAccountInfo();
            DrawFieldButtons();
            DrawContinueButton();

            // Accessibility hints for the three value fields.
            _amountToPayButton.ValueTextField.AccessibilityHint = "Enter Amount to Pay";
            _paymentMethodButton.ValueTextField.AccessibilityHint = "Enter Payment Method";
            _paymentDateButton.ValueTextField.AccessibilityHint = "Enter Payment Date";
        }

        /// <summary>
        /// Binds fields created in CreateView, including the disclaimer label and header views made
        /// by the Draw helpers, so it depends on CreateView having run first.
        /// </summary>
        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<MakePaymentViewController, MakePaymentViewModel>();
            set.Bind(_paymentDateButton.Button).For(v => v.ClickCommand).To(vm => vm.ShowDatePickerCommand);
            // Two bindings target the amount field's default and Text properties, both from the
            // entered amount.
            set.Bind(_amountToPayButton.ValueTextField).To(vm => vm.EnteredTotalAmountDue.Value);
            set.Bind(_amountToPayButton.ValueTextField).For(v => v.Placeholder).To(vm => vm.DataContext.AmountToPay.Placeholder);
            set.Bind(_paymentMethodButton.Button).For(v => v.ClickCommand).To(vm => vm.GoToPaymentMethodCommand);
            set.Bind(_reviewPaymentButton).For(v => v.ClickCommand).To(vm => vm.ReviewPaymentCommand);
            set.Bind(_reviewPaymentButton).For(v => v.Title).To(vm => vm.ContinueButtonText);
            // The spinner shows while IsBusy is true.
            set.Bind(_spinner).For(v => v.Visible()).To(vm => vm.IsBusy);
            // The amount validation view takes EnteredTotalAmountDue as its data context, shows
            // its first error message, and is visible only while ShowMessage is true; the date
            // validation view follows SelectedPaymentDate the same way, and the payment method
            // validation view has no bindings here.
            set.Bind(_amountToPayValidationView).For(v => v.DataContext).To(vm => vm.EnteredTotalAmountDue);
            set.Bind(_amountToPayValidationView.ErrorLabel).For(v => v.Text).To(vm => vm.EnteredTotalAmountDue.FirstErrorMessage);
            set.Bind(_amountToPayValidationView).For(v => v.Visible).To(vm => vm.EnteredTotalAmountDue.ShowMessage);
            set.Bind(_paymentDateValidationView.ErrorLabel).For(v => v.Text).To(vm => vm.SelectedPaymentDate.FirstErrorMessage);
            set.Bind(_paymentDateValidationView).For(v => v.Visible).To(vm => vm.SelectedPaymentDate.ShowMessage);
            set.Bind(_amountToPayButton.ValueTextField).For(v => v.Text).To(vm => vm.EnteredTotalAmountDue.Value);
            // Both logos start hidden; the make logo stays hidden while IsMakeLogoNotFetched is
            // true, and the SpeedPay logo is hidden while IsSpeedPayLogoFetched is true.
            set.Bind(_makeLogo).For(v => v.Hidden).To(vm => vm.IsMakeLogoNotFetched);
            set.Bind(_speedPayLogo).For(v => v.Hidden).To(vm => vm.IsSpeedPayLogoFetched);
            set.Bind(_paymentInfoView).For(v => v.CustomerName).To(vm => vm.CustomerFirstName);
            set.Bind(_paymentInfoView).For(v => v.ContractId).To(vm => vm.AccountPaymentDetails.AccountNumberValue);
            set.Bind(_makeAndModelLabel).For(v => v.Text).To(vm => vm.MakeAndYear);
            set.Bind(_totalDueLabel).For(v => v.Text).To(vm => vm.AmountDue);

            // The account info view gets the payment flag, amount, display text, method name, date
            // and confirmation number from these bindings.
            set.Bind(_paymentInfoView).For(v => v.SuccessfulPayment).To(vm => vm.HasSuccessfulPayment);
            set.Bind(_paymentInfoView).For(v => v.SuccessfulPaymentAmount).To(vm => vm.EnteredTotalAmountDue.Value);
            set.Bind(_paymentInfoView).For(v => v.SuccessfulPaymentAmountDisplayText).To(vm => vm.PaymentResultDisplayText);
            set.Bind(_paymentInfoView).For(v => v.SuccessfulPaymentPaymentMethod).To(vm => vm.SelectedWalletAccountName);
            set.Bind(_paymentInfoView).For(v => v.SuccessfulPaymentDate).To(vm => vm.SelectedPaymentDate.Value);
            set.Bind(_paymentInfoView).For(v => v.ConfirmationId).To(vm => vm.AccountPaymentDetails.ConfirmationNumber);

            // The date row shows SelectedPaymentDateFormatted, while the picker's Date is bound to
            // the raw SelectedPaymentDate.Value.
            set.Bind(_paymentDateButton.ValueTextField).For(v => v.Text).To(vm => vm.SelectedPaymentDateFormatted);
            set.Bind(_datePicker).For(v => v.Visible()).To(vm => vm.PaymentDatePickerVisible);
            // HasSuccessfulPayment hides the review button, the disclaimer, the white area and the
            // top details stack.
            set.Bind(_reviewPaymentButton).For(v => v.Hidden).To(vm => vm.HasSuccessfulPayment);
            set.Bind(_DCLADisclaimerLabel).For(v => v.Hidden).To(vm => vm.HasSuccessfulPayment);

            // The controller binds to its own setter-only property by name, so
            // PaymentDatePickerVisible reaches the date row through ShowPaymentDatePicker.
            set.Bind(this).For(nameof(ShowPaymentDatePicker)).To(vm => vm.PaymentDatePickerVisible);
            set.Bind(_paymentMethodButton).For(v => v.HintText).To(vm => vm.PaymentMethodHint);
            set.Bind(_paymentMethodButton).For(v => v.HintTextVisible).To(vm => vm.ShowPaymentMethodHint);
            set.Bind(_paymentMethodButton.ValueTextField).For(v => v.Text).To(vm => vm.SelectedWalletAccountName);
            set.Bind(_DCLADisclaimerLabel).For(v => v.Text).To(vm => vm.DCLADisclaimer);

            // The whole form shows only once HasPaymentInfoSet is true; the button area uses
            // InverseBool because it binds Visible to a flag that means the opposite.
            set.Bind(_mainStackView)
                .For("Visible")
                .To(vm => vm.HasPaymentInfoSet);
            set.Bind(_bottomButtonStack)
                .For("Visible")
                .To(vm => vm.HasSuccessfulPayment)
                .WithConversion("InverseBool");
            set.Bind(_whiteAreaViewAboveToolbar).For(v => v.Hidden).To(vm => vm.HasSuccessfulPayment);
            set.Bind(_topDetailsContainerStack).For(v => v.Hidden).To(vm => vm.HasSuccessfulPayment);

            // The two spacers and the disclaimer all take their background colour from
            // HasPaymentInfoSet through the same converter.
            set.Bind(_viewToButtonSpacerView)
                .For(v => v.BackgroundColor)
                .To(vm => vm.HasPaymentInfoSet)
                .WithConversion(ViewBackgroundColorValueConverter.BoolToColorConverterName);
            set.Bind(_buttonToSponsorSpacerView)
                .For(v => v.BackgroundColor)
                .To(vm => vm.HasPaymentInfoSet)
                .WithConversion(ViewBackgroundColorValueConverter.BoolToColorConverterName);
            set.Bind(_DCLADisclaimerLabel)
                .For(v => v.BackgroundColor)
                .To(vm => vm.HasPaymentInfoSet)
                .WithConversion(ViewBackgroundColorValueConverter.BoolToColorConverterName);

            // PaymentDateAllowed shows or hides both the date row, through VisibilityToggle, and
            // its disclaimer.
            set.Bind(_paymentDateDisclaimer).For(v => v.Text).To(vm => vm.PaymentDateDisclaimer);
            set.Bind(_paymentDateButton).For(v => v.VisibilityToggle).To(vm => vm.PaymentDateAllowed);
            // UpdateCardSize follows whether the data context has a refinance contract number.
            set.Bind(_paymentInfoView).For(v => v.UpdateCardSize).To(vm => vm.DataContext.HasRefinanceContractNumber);
            set.Bind(_paymentDateDisclaimer).For(v => v.Visible()).To(vm => vm.PaymentDateAllowed);

            // The picker is limited to MinDatePickerDate through MaxDatePickerDate, and its Date
            // is bound to the selected payment date's Value.
            set.Bind(_datePicker).For(v => v.MinDate).To(vm => vm.MinDatePickerDate);
            set.Bind(_datePicker).For(v => v.MaxDate).To(vm => vm.MaxDatePickerDate);
            set.Bind(_datePicker).For(v => v.Date).To(vm => vm.SelectedPaymentDate.Value);
            // The callback set next flips PaymentDatePickerVisible, which updates both bindings on
            // it: the picker's visibility and ShowPaymentDatePicker.
            set.Apply();
            // A tap on the date row opens or closes the picker (the view model calls this back).
            ViewModel.PaymentDatePickerVisibilityChanged = () => ViewModel.PaymentDatePickerVisible = !ViewModel.PaymentDatePickerVisible;
            // This handler is attached here and detached in ViewWillDisappear.
            _datePicker.DonePressed += DatePicker_DonePressed;
        }

        /// <summary>
        /// The fields stack is inset by PaddingStandard inside ScrollView and is at least as tall
        /// as View; each input row is 6 % of that stack's height, so a 700-point stack gives
        /// 42-point rows, and the button area is 7 % of ScrollView's height with the disclaimer
        /// fixed at 25 points.
        /// </summary>
        protected override sealed void CreateConstraints()
        {
            View.AddConstraints(
                // ScrollView constraints.
                _spinner.WithRelativeWidth(View, 1f),
                _spinner.WithSameTop(View),
                _spinner.WithSameCenterX(View),

                ScrollView.AtTopOf(View),
                ScrollView.AtRightOf(View),
                ScrollView.AtLeftOf(View),
                ScrollView.WithRelativeWidth(View, 1f),

                // Padding constraint for _fieldsStack inside of the ScrollView
                _fieldsStack.Height().GreaterThanOrEqualTo().HeightOf(View),
                _fieldsStack.AtTopOf(ScrollView, UiConstants.PaddingStandard),
                _fieldsStack.AtBottomOf(ScrollView, UiConstants.PaddingStandard),
                _fieldsStack.AtLeftOf(ScrollView, UiConstants.PaddingStandard),
                _fieldsStack.AtRightOf(ScrollView, UiConstants.PaddingStandard),
                _fieldsStack.WithRelativeWidth(View, 1f),

                _topDetailsContainerStack.WithSameWidth(_fieldsStack),
                _topDetailsContainerStack.WithSameLeft(_fieldsStack),
                _topDetailsContainerStack.WithSameRight(_fieldsStack),

                _amountToPayButton.WithRelativeHeight(_fieldsStack, 0.06f),
                _amountToPayButton.WithSameLeft(_fieldsStack),
                _amountToPayButton.WithSameRight(_fieldsStack),

                _paymentMethodButton.WithRelativeHeight(_fieldsStack, 0.06f),
                _paymentMethodButton.WithSameLeft(_fieldsStack),
                _paymentMethodButton.WithSameRight(_fieldsStack),

                _paymentDateButton.WithRelativeHeight(_fieldsStack, 0.06f),
                _paymentDateButton.WithSameLeft(_fieldsStack),
                _paymentDateButton.WithSameRight(_fieldsStack),

                _datePicker.WithSameLeft(_fieldsStack),
                _datePicker.WithSameRight(_fieldsStack),

                _DCLADisclaimerLabel.WithSameWidth(_fieldsStack),
                _DCLADisclaimerLabel.WithSameRight(_fieldsStack),
                _DCLADisclaimerLabel.WithSameLeft(_fieldsStack),

                _bottomButtonStack.WithSameWidth(ScrollView),
                _bottomButtonStack.WithRelativeHeight(ScrollView, 0.07f),
                _bottomButtonStack.WithSameRight(ScrollView),
                _bottomButtonStack.WithSameLeft(ScrollView),
                _reviewPaymentButton.WithSameWidth(_bottomButtonStack),
                _DCLADisclaimerLabel.Height().EqualTo(25)
            );
        }

        /// <summary>
        /// Builds the two header rows and adds them to _topDetailsContainerStack; _makeLogo,
        /// _makeAndModelLabel, _totalDueLabel and _speedPayLogo are assigned inside the
        /// initializers, so they exist only after this method runs.
        /// </summary>
        private void DrawTopContent()
        {
            var topDetailsContainerRow1 = new StackView()
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Alignment = UIStackViewAlignment.Center,
                Subviews = new UIView[]
                {
                    _makeLogo = new UIImageView
                    {
                        Image = UIImage.FromBundle("DashboardMakeLogo"),
                        ContentMode = UIViewContentMode.ScaleAspectFit,
                        Hidden = true
                    },
                    _makeAndModelLabel = new PaddedLabel(Style.Base)
                    {
                       AccessibilityTraits = UIAccessibilityTrait.Header,
                       Lines = 1,
                    },
                }
            };

            // The fixed "Total Due:" caption can shrink its font to fit the row, and the AmountDue
            // binding later replaces its text; the SpeedPay logo sits after it.
            var topDetailsContainerRow2 = new StackView()
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                SpacingType = SpacingType.Small,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Alignment = UIStackViewAlignment.Trailing,
                Subviews = new UIView[]
                {
                    _totalDueLabel = new UILabel
                    {
                        AccessibilityTraits = UIAccessibilityTrait.Header,
                        Text = "Total Due:",
                        Font = Theme.Current.Style(Style.Base).Font.RegularFont,
                        TextColor = Theme.Current.Style(Style.Base).TextColor,
                        TextAlignment = UITextAlignment.Left,
                        AdjustsFontSizeToFitWidth = true,
                    },
                    _speedPayLogo = new UIImageView
                    {
                        Image = UIImage.FromBundle("SpeedPayLogo"),
                        ContentMode = UIViewContentMode.ScaleAspectFit,
                        Hidden = true
                    },
                }
            };

            _topDetailsContainerStack.AddArrangedSubview(topDetailsContainerRow1);
            _topDetailsContainerStack.AddArrangedSubview(topDetailsContainerRow2);

            // Sizes are relative to the row: the make logo is 60 % of its height and 30 % of its
            // width, and the label is 60 % of its width and pinned right, so a 300-point row gives
            // a 90-point logo and a 180-point label.
            topDetailsContainerRow1.AddConstraints(
                _makeLogo.WithRelativeHeight(topDetailsContainerRow1, .6f),
                _makeLogo.WithRelativeWidth(topDetailsContainerRow1, .3f),
                _makeAndModelLabel.WithRelativeWidth(topDetailsContainerRow1, .6f),
                _makeAndModelLabel.AtRightOf(topDetailsContainerRow1)
            );

            // The caption takes half the row's width and 30 % of its height at the left edge; the
            // logo takes the full height and a fifth of the width.
            topDetailsContainerRow2.AddConstraints(
                _totalDueLabel.WithRelativeWidth(topDetailsContainerRow2, .5f),
                _totalDueLabel.AtLeftOf(topDetailsContainerRow2),
                _totalDueLabel.WithRelativeHeight(topDetailsContainerRow2, .3f),
                _speedPayLogo.WithRelativeHeight(topDetailsContainerRow2, 1f),
                _speedPayLogo.WithRelativeWidth(topDetailsContainerRow2, .2f)
            );
        }

        /// <summary>
        /// Adds the account info view after the header rows and gives it the full width and height
        /// of the stack.
        /// </summary>
        private void DrawAccountInfo()
        {
            _paymentInfoView = new AccountInfoDetailsView();
            _topDetailsContainerStack.AddArrangedSubview(_paymentInfoView);

            _topDetailsContainerStack.AddConstraints(
                _paymentInfoView.WithRelativeHeight(_topDetailsContainerStack, 1f),
                _paymentInfoView.WithRelativeWidth(_topDetailsContainerStack, 1f)
            );
        }

        /// <summary>
        /// The method row always shows its value with its text field disabled, so a tap goes to its
        /// button; the date row starts with its value hidden until ShowPaymentDatePicker sets it;
        /// the method row's VisibilityToggle is off, while the date row's follows
        /// PaymentDateAllowed.
        /// </summary>
        private void DrawFieldButtons()
        {
            _paymentMethodButton.VisibilityToggle = false;
            _paymentMethodButton.ValueDisplayed = true;
            _paymentMethodButton.ValueTextField.Enabled = false;
            _paymentDateButton.ValueDisplayed = false;
            _paymentDateButton.ValueTextField.Enabled = false;
            _paymentDateDisclaimer = new PaddedLabel(Style.PaymentDateDisclaimer)
            {
                TextAlignment = UITextAlignment.Left
            };
            // Index 7 is where _bottomButtonStack sits among the eight views given to
            // _fieldsStack.
            _fieldsStack.AddArrangedSubview(_paymentDateDisclaimer, 7);
        }

        /// <summary>
        /// The disclaimer label is created here rather than with the other views, and is added last
        /// to the bottom stack below the review button and its spacer.
        /// </summary>
        private void DrawContinueButton()
        {
            _reviewPaymentButton.StyleId = Style.Primary;
            _DCLADisclaimerLabel = new PaddedLabel(Style.SheetTitle)
            {
                LineBreakMode = UILineBreakMode.WordWrap
            };
            _bottomButtonStack.AddArrangedSubview(_DCLADisclaimerLabel);
        }

        /// <summary>
        /// Pressing Done on the picker scrolls the form back to the top with animation.
        /// </summary>
        private void DatePicker_DonePressed(object sender, EventArgs e) => ScrollView.SetContentOffset(new CGPoint(0, 0), true);

        /// <summary>
        /// The view model is told the screen is presenting after the base class has run.
        /// </summary>
        public override sealed void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            ViewModel.ViewPresenting();
        }

        /// <summary>
        /// The view model is told before the base class runs, and the picker handler attached in
        /// CreateBindings is removed.
        /// </summary>
        public override sealed void ViewWillDisappear(bool animated)
        {
            ViewModel.ViewDismissing();
            _datePicker.DonePressed -= DatePicker_DonePressed;
            base.ViewWillDisappear(animated);
        }
    }
}
