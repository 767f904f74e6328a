/*
 * Base screen for reviewing a payment before submitting it. It draws a make, model, amount due and
 * account info header, then an email field, a disclaimer and a terms checkbox, then submit, cancel
 * and logo items. CreateView sets tracking types from the view model's payment kind and calls
 * DrawContent, and CreateConstraints sizes the main stack. CreateBindings applies one set after an
 * optional subclass hook has added bindings through the Bind helpers. The Draw methods create the
 * fields that the Bind methods later dereference, so drawing must finish before binding.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Enums.Api;
using PrisaLix.Mobile.Core.Utilities;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.iOS.Controls;
using PrisaLix.Mobile.iOS.Style;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using MvvmCross.Platforms.Ios.Binding;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    public abstract class BaseReviewPaymentViewController<TPaymentViewModel> : PushedNavigationViewController<TPaymentViewModel> where TPaymentViewModel : BaseReviewPaymentViewModel
    {
        #region Properties

        /// <summary>
        /// Sealed flags: the whole view scrolls, taps hide the keyboard, keyboard appearance is
        /// detected, and the live chat icon shows.
        /// </summary>
        protected sealed override bool DetectViewTap => true;

        protected sealed override bool HideKeyboardOnViewTap => true;

        protected sealed override bool DetectKeyboardAppearance => true;

        protected sealed override bool UseScrollViewForEntireView => true;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        /// <summary>
        /// Reassigned on each CreateView call. With none of the three payment flags set it keeps
        /// its previous value, which is null the first time.
        /// </summary>
        private UaAndSessionTrackingTypes _uaAndSessionTrackingTypes;

        protected StackView _mainContentStack;

        protected StackView _topDetailsStack;
        protected UIImageView _makeLogo;
        protected PaddedLabel _makeAndModelLabel;
        protected PaddedLabel _amountDueLabel;
        protected AccountInfoDetailsView _accountInfoView;

        /// <summary>
        /// Email, disclaimer and terms controls, created in DrawFields and read by the Bind
        /// helpers.
        /// </summary>
        protected StackView _fieldsStack;
        protected PaddedLabel _emailTitleLabel;
        protected BorderedTextField _emailTextField;
        protected InlineValidationView _emailValidationView;
        protected PaddedLabel _disclaimer;
        protected CheckboxView _termsAndConditionsCheckbox;
        protected InlineValidationView _termsAndConditionsValidationView;

        protected StackView _buttonsStack;
        protected PaddedButton _cancelButton;
        protected PaddedButton _submitButton;

        protected UIImageView _speedPayLogo;

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Empty by default, so a subclass that does not override it gets only the base bindings.
        /// </summary>
        protected virtual void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set)
        {
        }

        #endregion

        #region Overriden Methods

        protected sealed override void CreateView()
        {
            base.CreateView();

            // Flags are checked in order, so try-now wins if several are set. Each branch pairs a
            // session tracking type with a UA tracking type.
            if (ViewModel.IsTryNowPayment)
            {
                _uaAndSessionTrackingTypes = new UaAndSessionTrackingTypes(SessionTrackingType.TryNowPayment, UaTrackingType.TryNowReviewPayment);
            }
            else if (ViewModel.IsMakePayment)
            {
                _uaAndSessionTrackingTypes = new UaAndSessionTrackingTypes(SessionTrackingType.MakePayment, UaTrackingType.MakePaymentReview);
            }
            else if (ViewModel.IsFuturePayment)
            {
                _uaAndSessionTrackingTypes = new UaAndSessionTrackingTypes(SessionTrackingType.CreateFuturePayment, UaTrackingType.CreateFuturePaymentReview);
            }

            DrawContent();
        }

        /// <summary>
        /// The outer stack comes first, then the header, fields and buttons. Each group's Draw
        /// method creates its own stack, so overrides of DrawFields or DrawButtons must create
        /// _fieldsStack or _buttonsStack before calling the helpers that add to them.
        /// </summary>
        protected void DrawContent()
        {
            _mainContentStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Vertical,
                BackgroundColor = Colors.Clear,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.Fill
            };

            ContentStackView.AddSubview(_mainContentStack);

            DrawTopContent();
            DrawFields();
            DrawButtons();
        }

        /// <summary>
        /// Base bindings go first, then the hook's, and all are activated by one Apply.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            base.CreateBindings();

            var set = this.CreateBindingSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel>();

            CreateBindings(set);

            set.Apply();
        }

        /// <summary>
        /// Needs _mainContentStack from CreateView; it matches that stack's width to the container
        /// before DrawConstraints runs.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();

            _mainContentStack.WithSameWidth(ContentStackView);

            DrawConstraints();
        }

        #endregion

        #region Drawing Methods

        protected void DrawTopContent()
        {
            _topDetailsStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Vertical,
                BackgroundColor = Colors.Clear,
            };

            _makeLogo = new UIImageView()
            {
                AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.MakeLogoImage),
                AccessibilityLabel = AccessibilityIdentifiers.LogoImage,
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TintColor = Colors.GreySlateTwo
            };

            _makeAndModelLabel = _topDetailsStack.CreatePaddedLabel(Fonts.SummaryLargeBlackText, TextAlignment.Left, 10, 10, 10, 10);
            _makeAndModelLabel.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.MakeAndModelText);

            _amountDueLabel = _topDetailsStack.CreatePaddedLabel(Fonts.SummaryMedicumBlackText, TextAlignment.Left, 10, 10, 10, 10);
            _amountDueLabel.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.AmountDueText);

            // Account info rows: account number, state and co-borrowers, in that order.
            _accountInfoView = new AccountInfoDetailsView(GMResource.AccountInfo, ViewModel.GetId(ViewIdentifiers.AccountInfo + ViewIdentifiers.Title), new string[] { AccountInfoKeys.AccountNumber, AccountInfoKeys.State, AccountInfoKeys.CoBorrowers });
        }

        /// <summary>
        /// Fields in visual order: email, disclaimer, then terms. The terms label id is the
        /// checkbox id with Description appended before GetId.
        /// </summary>
        protected virtual void DrawFields()
        {
            _fieldsStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Vertical,
                BackgroundColor = Colors.Clear,
            };

            DrawEmail(
                ViewModel.GetId(ViewIdentifiers.EditEmailLabel),
                ViewModel.GetId(ViewIdentifiers.EditEmailText),
                ViewModel.GetId(ViewIdentifiers.EditEmailValidation)
                );

            DrawDisclaimer(ViewModel.GetId(ViewIdentifiers.Disclaimer));

            DrawTermsAndConditions(
                ViewModel.GetId(ViewIdentifiers.TermsAndConditionsText),
                ViewModel.GetId(ViewIdentifiers.TermsAndConditionsText + ViewIdentifiers.Description),
                ViewModel.GetId(ViewIdentifiers.TermsAndConditionsValidation)
                );
        }

        /// <summary>
        /// Submit, cancel and the SpeedPay logo, 20 points apart.
        /// </summary>
        protected virtual void DrawButtons()
        {
            _buttonsStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Vertical,
                BackgroundColor = Colors.Clear,
                Spacing = 20f
            };

            DrawSubmit(ViewModel.GetId(ViewIdentifiers.SubmitButton));
            DrawCancel();
            DrawSpeedPay();
        }

        protected void DrawMakeAndModel()
        {
            // Subclass helper: at most two lines, ending in an ellipsis when the text is cut.
            _makeAndModelLabel.Lines = 2;
            _makeAndModelLabel.LineBreakMode = UILineBreakMode.TailTruncation;
        }

        protected void DrawAmountDue()
        {
            _amountDueLabel.Lines = 2;
            _amountDueLabel.LineBreakMode = UILineBreakMode.TailTruncation;
        }

        /// <summary>
        /// The title label, text field and hidden validation view are added to _fieldsStack in that
        /// order, and the return key shows Done.
        /// </summary>
        protected void DrawEmail(string titleAccessibilityID, string accessibilityID, string validationAccessibilityID)
        {
            _emailTitleLabel = _fieldsStack.CreatePaddedLabel(Fonts.ContentValueText, TextAlignment.Left, 0, 0, 0, 10);
            _emailTitleLabel.AccessibilityIdentifier = titleAccessibilityID;

            _emailTextField = _fieldsStack.CreateBorderedTextField(true, Fonts.InputText, TextAlignment.Left, Colors.GreySlateFive, 0f, 0f, 10f, 0f);
            _emailTextField.ReturnKeyTypeOverride = UIReturnKeyType.Done;
            _emailTextField.AccessibilityIdentifier = accessibilityID;

            // Hidden at first; BindEmail sets its DataContext to EmailField.
            _emailValidationView = new InlineValidationView();
            _emailValidationView.AccessibilityIdentifier = validationAccessibilityID;
            _emailValidationView.Hidden = true;
            _fieldsStack.AddSubview(_emailValidationView);
        }

        /// <summary>
        /// Builds a horizontal row of checkbox and label 10 points apart inside the fields stack.
        /// The hidden validation view is then added to the fields stack below the row, not inside
        /// it.
        /// </summary>
        protected void DrawTermsAndConditions(string switchAccessibilityID, string textAccessibilityID, string validationAccessibilityID)
        {
            var termsAndConditionsStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Horizontal,
                BackgroundColor = Colors.Clear,
                Spacing = 10f
            };
            _fieldsStack.AddSubview(termsAndConditionsStack);

            // Starts unchecked; BindTermsOfService then sets its state from
            // TermsAndConditionsField.Value.
            _termsAndConditionsCheckbox = new CheckboxView(isChecked: false, isTextHyperlink: false, accessibilityID: switchAccessibilityID);
            termsAndConditionsStack.AddArrangedSubview(_termsAndConditionsCheckbox);

            var termsAndConditionsLabel = termsAndConditionsStack.CreatePaddedLabel(Fonts.ContentValueText, TextAlignment.Left, 0, 0, 0, 0);
            termsAndConditionsLabel.AccessibilityIdentifier = textAccessibilityID;
            // Zero lines lets the label wrap over as many lines as the text needs.
            termsAndConditionsLabel.Lines = 0;
            termsAndConditionsLabel.LineBreakMode = UILineBreakMode.WordWrap;

            // Called once both the checkbox and the label are in the row.
            termsAndConditionsStack.UpdatedLayout();

            _termsAndConditionsValidationView = new InlineValidationView();
            _termsAndConditionsValidationView.AccessibilityIdentifier = validationAccessibilityID;
            _termsAndConditionsValidationView.Hidden = true;
            _fieldsStack.AddSubview(_termsAndConditionsValidationView);
        }

        protected void DrawDisclaimer(string accessibilityID)
        {
            // Same font as the email title, with no padding.
            _disclaimer = _fieldsStack.CreatePaddedLabel(Fonts.ContentValueText, TextAlignment.Left, 0, 0, 0, 0);
            _disclaimer.AccessibilityIdentifier = accessibilityID;
            // Unlimited, word-wrapped lines, unlike the two-line header labels.
            _disclaimer.Lines = 0;
            _disclaimer.LineBreakMode = UILineBreakMode.WordWrap;
        }

        protected void DrawSubmit(string accessibilityID)
        {
            _submitButton = _buttonsStack.CreatePaddedButton(Fonts.ContentHelpLinkText, 0, 0, 46f, 0);
            _submitButton.AccessibilityIdentifier = accessibilityID;
        }

        protected void DrawCancel()
        {
            _cancelButton = _buttonsStack.CreatePaddedButton(Fonts.ContentHelpLinkText, 0, 0, 46f, 0);
            _cancelButton.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.CancelButton);
            // Cancel is borderless; submit uses the same font and padding without this call.
            _cancelButton.MakeBorderless();
        }

        protected void DrawSpeedPay()
        {
            _speedPayLogo = _buttonsStack.CreateSpeedPayLogo();
        }

        #endregion

        #region Binding Methods

        protected void BindMakeAndModel(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set)
        {
            set.Bind(_makeAndModelLabel)
                .For(v => v.Text)
                .To(vm => vm.MakeAndYear);
        }

        protected void BindAmountDue(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set)
        {
            set.Bind(_amountDueLabel)
                .For(v => v.Text)
                .To(vm => vm.AmountDue);
        }

        protected void BindAccountInfo(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set)
        {
            set.Bind(_accountInfoView)
                .For(v => v.DataContext)
                .To(vm => vm.AccountPaymentDetails);
        }

        protected void BindEmail(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            // The title text passes through the converter named by localizationId.
            set.Bind(_emailTitleLabel)
                .For(v => v.Text)
                .To(vm => vm.EmailTitleText)
                .WithConversion(localizationId);

            // With no For, the binding targets the text field's default binding property. The
            // field shows EmailField.Value, while the validation view gets the EmailField object.
            set.Bind(_emailTextField)
                .To(vm => vm.EmailField.Value);

            set.Bind(_emailValidationView)
                .For(v => v.DataContext)
                .To(vm => vm.EmailField);
        }

        protected void BindTermsOfService(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            // The checkbox's ticked state follows the terms field both ways. The terms text is
            // shown on the checkbox's TitleLabel, not on the separate label drawn earlier.
            set.Bind(_termsAndConditionsCheckbox)
                .For(v => v.Checked)
                .To(vm => vm.TermsAndConditionsField.Value);

            // Validation reads the whole TermsAndConditionsField, while the checkbox binds to its
            // Value.
            set.Bind(_termsAndConditionsValidationView)
                .For(v => v.DataContext)
                .To(vm => vm.TermsAndConditionsField);

            set.Bind(_termsAndConditionsCheckbox.TitleLabel)
                .For(v => v.Text)
                .To(vm => vm.TermsOfServiceText)
                .WithConversion(localizationId);
        }

        /// <summary>
        /// args are handed as the parameter to the converter named by localizationId, and the
        /// result is set as AttributedText.
        /// </summary>
        protected void BindDisclaimer(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId, params object[] args)
        {
            set.Bind(_disclaimer)
                .For(v => v.AttributedText)
                .To(vm => vm.DisclaimerText)
                .WithConversion(localizationId, args);
        }

        protected void BindSubmitPayment(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_submitButton.TitleLabel)
                .For(v => v.Text)
                .To(vm => vm.SubmitButtonText)
                .WithConversion(localizationId);

            // A submit tap runs SubmitPaymentCommand; the title text comes through the converter
            // named by localizationId.
            set.Bind(_submitButton)
                .For(v => v.BindTap())
                .To(vm => vm.SubmitPaymentCommand);
        }

        protected void BindCancelPayment(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_cancelButton.TitleLabel)
                .For(v => v.Text)
                .To(vm => vm.CancelButtonText)
                .WithConversion(localizationId);

            // Cancel goes back through OnGoBackCommand.
            set.Bind(_cancelButton)
                .For(v => v.BindTap())
                .To(vm => vm.OnGoBackCommand);
        }

        #endregion
    }
}
