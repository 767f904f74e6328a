/*
 * Builds the add/edit payment method form. A bordered container holds a vertical stack with the
 * nickname, account type, routing number and account number rows, each followed by an inline
 * validation view, then an example image, a save-for-later switch and an add button; a delete
 * button sits at the bottom of the screen. CreateView makes and arranges the views,
 * CreateConstraints sizes them, and CreateBindings ties text, validity, masking, commands and the
 * delete confirmation to AddEditPaymentMethodViewModel. Validation views show and hide only
 * through their bindings to each field's IsValid, and the delete confirmation arrives as an
 * interaction whose answer is written back to the question object.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Base;
using MvvmCross.ViewModels;
using System;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using UIKit;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.iOS.Themes;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AddEditPaymentMethodViewController : PushedNavigationViewController<AddEditPaymentMethodViewModel>
    {
        private PaddedLabel _accountInformationLabel;
        private BorderedTextField _accountNicknameField;
        private InlineValidationView _accountNicknameValidationView;
        private TwoColumnButtonTextField _accountNumberField;
        private InlineValidationView _accountNumberValidationView;
        private TwoColumnButtonTextFieldWithImage _accountTypePicker;
        private InlineValidationView _accountTypeValidationView;
        private PaddedButton _addAccountButton;
        private UIView _belowCheckImageSpacer;
        private UIView _buttonSpacer;
        private PaddedLabel _checkHelpText;
        /// <summary>
        /// Set only by the ConfirmDeleteInteraction setter, to whatever WithSubscription returns
        /// for the bound interaction.
        /// </summary>
        private IMvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction;
        private UIStackView _contentStackView;
        private PaddedLabel _DCLADisclaimerLabel;
        private PaddedButton _deleteAccountButton;
        private UIImageView _exampleImage;
        private UIView _fieldsContainer;
        private StackView _fieldsStackView;
        private PaddedLabel _nicknameHeaderLabel;
        private TwoColumnButtonTextField _routingNumberField;
        private InlineValidationView _routingNumberValidationView;
        private LabelAndSwitchView _saveFuturePaymentSwitch;
        private UIImageView _speedPayLogo;
        private UIView _speedPaySpacer;

        /// <summary>
        /// Base-class switches for this screen: all five return true, asking for the live chat
        /// icon, a scroll view around the whole view, tap detection that hides the keyboard, and
        /// keyboard appearance tracking.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override bool UseScrollViewForEntireView => true;

        protected sealed override bool DetectViewTap => true;

        protected sealed override bool HideKeyboardOnViewTap => true;

        protected sealed override bool DetectKeyboardAppearance => true;

        #region Setters

        /// <summary>
        /// Write-only target of the binding to the view model's ConfirmDeleteInteraction in
        /// CreateBindings; each value the binding delivers gets OnInteractionRequested attached
        /// through WithSubscription.
        /// </summary>
        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction
        {
            set => _confirmDeleteInteraction = value.WithSubscription(OnInteractionRequested);
        }

        #endregion

        #region Listeners

        /// <summary>
        /// Runs for each request raised through the confirm-delete interaction. Because it is async
        /// void, whoever raises the request is not held up; the answer reaches the question later
        /// through SetAnswer, once the alert is dismissed.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            CancelConfirmAlertQuestion question = eventArgs.Value;

            // Wait until the user interacts with the question box.
            var answerResult = await AlertHelpers.ShowQuestion(this, question, ViewModel.Log);

            // Report the user response change back to the view model.
            question.SetAnswer(answerResult);
        }

        /// <summary>
        /// Hooked to TouchUpOutside on the account number's button, so it runs when a press on that
        /// button ends outside it. It builds an AccountNumberViewController with the masking header
        /// as its title and the live chat icon on, and binds its navigation bar before presenting
        /// it.
        /// </summary>
        private void MaskAccountNumber(object sender, EventArgs e)
        {
            AccountNumberViewController asdView = new AccountNumberViewController(_accountNicknameField.Text)
            {
                Title = Strings.MaskAccountNumberHeaderText,
                WillDisplayLiveChatIcon = true,
            };
            asdView.BindNavigationBar();

            // OverFullScreen keeps this controller's view in place under the modal, and
            // ModalPresentationCapturesStatusBarAppearance lets the modal set the status bar style
            // while it is shown.
            asdView.ModalPresentationStyle = UIModalPresentationStyle.OverFullScreen;
            asdView.ModalPresentationCapturesStatusBarAppearance = true;
            PresentViewController(asdView, true, null);
        }

        /// <summary>
        /// Hooked to TouchUpInside on the account number's button, this writes the view model's
        /// DebitAccount.Value straight into the text field. CreateBindings also binds that button
        /// to VisibilityCommand, and a UIButton binding fires on TouchUpInside, so one tap runs the
        /// command and refreshes the text.
        /// </summary>
        private void UnmaskAccountNumber(object sender, EventArgs e)
        {
            _accountNumberField.TextField.Text = ViewModel.DebitAccount.Value;
        }

        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
        }

        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
        }

        #endregion Listeners

        #region Creation

        /// <summary>
        /// The views are built in a fixed order: the bordered container goes onto View, the fields
        /// stack goes inside it, and then each row is created. The array handed to the stack at the
        /// end sets the form's top-to-bottom order.
        /// </summary>
        protected sealed override void CreateView()
        {
            // base.CreateView runs before anything is added to View.
            base.CreateView();
            _fieldsContainer = new UIView();
            _fieldsContainer.Layer.BorderColor = UIColor.GMLightGray.CGColor;
            _fieldsContainer.Layer.BorderWidth = UIConstants.BorderThickness;
            View.Add(_fieldsContainer);

            // Vertical stack with Padding margins on all four sides and Padding spacing between
            // rows.
            _fieldsStackView = new StackView()
            {
                Axis = UILayoutConstraintAxis.Vertical,
                LayoutMargins = new UIEdgeInsets(UIConstants.Padding, UIConstants.Padding, UIConstants.Padding, UIConstants.Padding),
                LayoutMarginsRelativeArrangement = true,
                Spacing = UIConstants.Padding,
            };
            _fieldsContainer.Add(_fieldsStackView);

            _accountInformationLabel = new PaddedLabel
            {
                Text = Strings.AccountInformationHeaderText,
                Font = Fonts.Subheading,
                Padding = 0,
                PaddingBetweenText = 0,
            };

            _speedPayLogo = new UIImageView
            {
                Image = this.LoadThemedImage(Images.SpeedPay),
                ContentMode = UIViewContentMode.ScaleAspectFit,
                AccessibilityLabel = Strings.AccessibilityCheckOutSpeedPayLogo,
            };
            // High vertical hugging makes the logo resist growing taller than its image when a
            // layout has spare height.
            _speedPayLogo.SetContentHuggingPriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Vertical);

            _speedPaySpacer = new UIView();

            _nicknameHeaderLabel = new PaddedLabel
            {
                Text = Strings.NicknameHeaderText,
                Font = Fonts.Subheading,
                Padding = 0,
                PaddingBetweenText = 0,
                TopPadding = UIConstants.MediumPadding,
            };
            
            _accountNicknameField = new BorderedTextField()
            {
                ReturnKeyType = UIReturnKeyType.Next,
                AutocapitalizationType = UITextAutocapitalizationType.Words,
                AccessibilityLabel = Strings.AddressName,
                Placeholder = Strings.AddressName
            };

            _accountNicknameValidationView = new InlineValidationView()
            {
                Hidden = true,
                InvalidMessage = Strings.InvalidNickname,
            };

            _accountTypePicker = new TwoColumnButtonTextFieldWithImage()
            {
                Placeholder = Strings.AccountTypeHelpText,
                AccessibilityLabel = Strings.AccountTypeAccessibilityLabel,
                Ratio = 0.95f,
                // The caption shows the chosen type, so the empty value field stays hidden and
                // the row's dropdown button alone answers to the row's name.
                ValueDisplayed = false,
                ButtonImage = this.LoadThemedImage(Images.DropDownArrow),
                ButtonImageTint = UIColor.Black,
                LayoutMargins = new UIEdgeInsets(0, 0, 0, -6),
            };

            _accountTypeValidationView = new InlineValidationView()
            {
                Hidden = true,
                InvalidMessage = Strings.InvalidAccountTypeMessage,
            };

            _accountTypePicker.Button.AccessibilityLabel = Strings.AccountTypeAccessibilityLabel;

            // The field starts as secure entry. The SecureTextField binding to IsMasked in
            // CreateBindings controls masking from then on.
            _routingNumberField = new TwoColumnButtonTextField
            {
                TextField = new BorderedTextField()
                {
                    ReturnKeyType = UIReturnKeyType.Next,
                    SecureTextEntry = true,
                    KeyboardType = UIKeyboardType.NumberPad,
                    Placeholder = Strings.RoutingNumberHelpText,
                },
                ButtonImage = this.LoadThemedImage(Images.Mask),
                AccessibilityLabel = Strings.RoutingNumberHelpText,
                Ratio = 0.8f,
            };

            _routingNumberValidationView = new InlineValidationView()
            {
                Hidden = true,
                InvalidMessage = Strings.InvalidRoutingNumberMessage,
            };

            // Its return key is Done rather than Next because this is the last text field in the
            // form's order (nickname, then routing number, then account number).
            _accountNumberField = new TwoColumnButtonTextField
            {
                TextField = new BorderedTextField()
                {
                    ReturnKeyType = UIReturnKeyType.Done,
                    SecureTextEntry = true,
                    KeyboardType = UIKeyboardType.NumberPad,
                    Placeholder = Strings.AccountNumberPlaceholderText,
                },
                ButtonImage = this.LoadThemedImage(Images.Mask),
                AccessibilityLabel = Strings.AccountNumberPlaceholderText,
                Ratio = 0.8f,
            };

            // A press on the button is split by where the finger lifts: inside the button it
            // unmasks the field, outside the button it presents the masking modal.
            _accountNumberField.Button.TouchUpInside += UnmaskAccountNumber;
            _accountNumberField.Button.TouchUpOutside += MaskAccountNumber;

            _accountNumberValidationView = new InlineValidationView()
            {
                Hidden = true,
                InvalidMessage = Strings.InvalidAccountNumberMessage,
            };

            _exampleImage = new UIImageView
            {
                Image = this.LoadThemedImage(Images.VoidCheck),
            };

            _checkHelpText = new PaddedLabel()
            {
                Text = Strings.CheckHelpText,
                AccessibilityLabel = Strings.VoidCheckAccessibilityLabel,
                Font = Fonts.Small,
                Padding = 0,
                PaddingBetweenText = 0,
                Border = Border.None,
            };

            _belowCheckImageSpacer = new UIView();

            // The switch starts off. Once the bindings are applied, the SaveForLater binding sets
            // its value from the view model.
            _saveFuturePaymentSwitch = new LabelAndSwitchView
            {
                Value = false,
                IconSize = 25.0f,
            };
            _saveFuturePaymentSwitch.Label.Font = Fonts.SmallEmphasized;
            _saveFuturePaymentSwitch.Label.Text = Strings.SaveFuturePayments;

            _buttonSpacer = new UIView();

            _addAccountButton = new PaddedButton(PrimaryButtonStyle.Instance, Strings.AddPaymentMethod);
            _contentStackView = new UIStackView()
            {
                Axis = UILayoutConstraintAxis.Vertical,
                LayoutMargins = new UIEdgeInsets(UIConstants.SmallPadding, UIConstants.Padding, UIConstants.Padding, UIConstants.Padding),
                LayoutMarginsRelativeArrangement = true,
            };

            _deleteAccountButton = new PaddedButton(SecondaryButtonStyle.Instance, Strings.DeleteAccount);

            // The ratio 11/15 (about 0.733) applied to the 15-point font gives an 11-point floor
            // when the text is shrunk to fit.
            _DCLADisclaimerLabel = new PaddedLabel
            {
                Border = Border.Top(),
                IsAccessibilityElement = false,
                Padding = UIConstants.LargePaddingBetweenTopViewAndContent + UIConstants.DividerTopPadding,
                PaddingBetweenText = UIConstants.PaddingDouble,
                BackgroundColor = UIColor.GMSnowWhite,

                Text = Strings.DplDisclaimerDCLA,
                MinimumScaleFactor = 11 / 15.0f,
                Font = Fonts.Small.WithSize(15),
            };

            // After the initializer, the inner label is set to 13 points and charcoal gray.
            _DCLADisclaimerLabel.InnerLabel.Font = Fonts.Small.WithSize(13f);
            _DCLADisclaimerLabel.InnerLabel.TextColor = UIColor.GMCharcoalGray;

            // The form's rows in the fields stack, in order; the delete button sits at the bottom.
            _fieldsStackView.Views = new UIView[] { _accountInformationLabel, _nicknameHeaderLabel, _accountNicknameField, _accountNicknameValidationView, _accountTypePicker, _accountTypeValidationView, _routingNumberField, _routingNumberValidationView, _accountNumberField, _accountNumberValidationView, _exampleImage, _checkHelpText, _belowCheckImageSpacer, _saveFuturePaymentSwitch, _buttonSpacer, _addAccountButton };
            // The delete button goes straight onto View, outside the bordered container, so only
            // its own constraints place it.
            View.Add(_deleteAccountButton);
        }

        #endregion Creation

        #region Layout

        /// <summary>
        /// The container is pinned to View's left, top and right edges with ElementPadding but has
        /// no bottom constraint. The stack inside is pinned on all four edges, so the rows' total
        /// height decides how tall the container is.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            _fieldsContainer.AtLeftOf(View, UIConstants.ElementPadding);
            _fieldsContainer.AtTopOf(View, UIConstants.ElementPadding);
            _fieldsContainer.AtRightOf(View, UIConstants.ElementPadding);

            _fieldsStackView.AtTopOf(_fieldsContainer);
            _fieldsStackView.AtLeftOf(_fieldsContainer);
            _fieldsStackView.AtRightOf(_fieldsContainer);
            _fieldsStackView.AtBottomOf(_fieldsContainer);

            // Each of these six rows is PaddingDouble narrower than the stack. The rows not listed
            // here take their width from the stack alone.
            _accountInformationLabel.WithSameWidth(_fieldsStackView).Minus(UIConstants.PaddingDouble);
            _accountNicknameField.WithSameWidth(_fieldsStackView).Minus(UIConstants.PaddingDouble);
            _routingNumberField.WithSameWidth(_fieldsStackView).Minus(UIConstants.PaddingDouble);
            _accountNumberField.WithSameWidth(_fieldsStackView).Minus(UIConstants.PaddingDouble);
            _accountTypePicker.WithSameWidth(_fieldsStackView).Minus(UIConstants.PaddingDouble);
            _saveFuturePaymentSwitch.WithSameWidth(_fieldsStackView).Minus(UIConstants.PaddingDouble);

            // Keeps the example image's height at 288/345 of the container's width. A 345-point
            // container gives a 288-point image; a 300-point container gives about 250.4 points.
            _exampleImage.Height().EqualTo().WidthOf(_fieldsContainer).Times(288.0f / 345.0f);

            // The delete button is inset ButtonInset from each side of View and sits Padding above
            // View's bottom edge.
            _deleteAccountButton.AtLeftOf(View, UIConstants.ButtonInset);
            _deleteAccountButton.AtRightOf(View, UIConstants.ButtonInset);
            _deleteAccountButton.AtBottomOf(View, UIConstants.Padding);

            _speedPayLogo.Height().GreaterThanOrEqualTo(UIConstants.MinimumLogoSize);

            // The picker and switch rows are given the nickname field's height, so these
            // single-line rows match it.
            _accountTypePicker.Height().EqualTo()
                .HeightOf(_accountNicknameField);

            _saveFuturePaymentSwitch.Height().EqualTo()
                .HeightOf(_accountNicknameField);
        }

        #endregion Layout

        #region Bindings

        protected sealed override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<AddEditPaymentMethodViewController, AddEditPaymentMethodViewModel>();

            // Both mask buttons share VisibilityCommand and both fields follow the same IsMasked
            // value. Tapping either button changes masking for both fields together.
            bindingSet.Bind(_accountNumberField.Button).To(vm => vm.VisibilityCommand);
            bindingSet.Bind(_routingNumberField.Button).To(vm => vm.VisibilityCommand);

            bindingSet.Bind(_accountNicknameField).For(v => v.Text).To(vm => vm.AccountNickName.Value);
            // TextFieldValidation is one-way: validity flows from the view model to the field's
            // look and never back.
            bindingSet.Bind(_accountNicknameField).For(v => v.TextFieldValidation).To(vm => vm.AccountNickName.IsValid).OneWay();

            bindingSet.Bind(_accountTypePicker).For(v => v.TapCommand).To(vm => vm.GoToAccountTypeCommand);
            // ViewModel.AccountType is read here as the converter parameter, so ViewModel must
            // already be set when CreateBindings runs.
            bindingSet.Bind(_accountTypePicker.Label).For(v => v.Text).To(vm => vm.AccountType.Value).WithConversion<Core.Converters.PaymentMethodTypeValueConverter>(ViewModel.AccountType);

            bindingSet.Bind(_routingNumberField.TextField).For(v => v.Text).To(vm => vm.DebitRouting.Value);
            bindingSet.Bind(_routingNumberField.TextField).For(v => v.TextFieldValidation).To(vm => vm.DebitRouting.IsValid).OneWay();
            bindingSet.Bind(_routingNumberField).For(v => v.SecureTextField).To(vm => vm.IsMasked);

            bindingSet.Bind(_accountNumberField.TextField).For(v => v.Text).To(vm => vm.DebitAccount.Value);
            bindingSet.Bind(_accountNumberField.TextField).For(v => v.TextFieldValidation).To(vm => vm.DebitAccount.IsValid).OneWay();
            bindingSet.Bind(_accountNumberField).For(v => v.SecureTextField).To(vm => vm.IsMasked);

            // Each validation view's Hidden follows its field's IsValid directly: true hides the
            // message and false shows it. The Hidden = true given at creation only lasts until
            // Apply.
            bindingSet.Bind(_accountNicknameValidationView).For(v => v.Hidden).To(vm => vm.AccountNickName.IsValid);
            bindingSet.Bind(_accountTypeValidationView).For(v => v.Hidden).To(vm => vm.AccountType.IsValid);
            bindingSet.Bind(_routingNumberValidationView).For(v => v.Hidden).To(vm => vm.DebitRouting.IsValid);
            bindingSet.Bind(_accountNumberValidationView).For(v => v.Hidden).To(vm => vm.DebitAccount.IsValid);

            // The nickname message comes from FirstErrorMessage through
            // NicknameDisplayErrorMessageConverter, replacing the fixed InvalidNickname text. The
            // other validation views keep the InvalidMessage set in CreateView.
            bindingSet.Bind(_accountNicknameValidationView).For(v => v.InvalidMessage).To(vm => vm.AccountNickName.FirstErrorMessage).WithConversion<NicknameDisplayErrorMessageConverter>();
            bindingSet.Bind(_saveFuturePaymentSwitch).For(v => v.Value).To(vm => vm.SaveForLater);

            bindingSet.Bind(_addAccountButton.Button).To(vm => vm.AddOrEditCommand);

            bindingSet.Bind(_deleteAccountButton.Button).To(vm => vm.DeleteCommand);

            // Binds this controller's ConfirmDeleteInteraction property by name, so its setter
            // receives the view model's interaction.
            bindingSet.Bind(this).For(nameof(ConfirmDeleteInteraction)).To(vm => vm.ConfirmDeleteInteraction);

            // The disclaimer's inner label takes its Hidden state from IsCreditCard through the
            // converter named "StringVisibility".
            bindingSet.Bind(_DCLADisclaimerLabel.InnerLabel).For(v => v.Hidden).To(vm => vm.IsCreditCard).WithConversion("StringVisibility");

            bindingSet.Apply();

            // Copies the add button's normal-state title into its accessibility label once, after
            // Apply; a later change to the title does not update this label.
            _addAccountButton.Button.AccessibilityLabel = _addAccountButton.Button.Title(UIControlState.Normal);
        }

        #endregion Bindings
    }
}
