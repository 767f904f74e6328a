/*
 * Base screen for entering a payment. It draws a header with make and model, amount due and
 * account info, then a column of editable rows for amount, payment method, date and frequency with
 * a disclaimer, then review, cancel and logo items. CreateView records tracking types from the
 * view model's payment kind and calls DrawContent, and CreateConstraints sizes the main stack.
 * CreateBindings creates one binding set, passes it to the subclass hook, which picks among the
 * Bind helpers with its own localization ids, and then applies it. The date picker's Done event
 * feeds the chosen date back through UpdatePaymentDateCommand.
 */
using System;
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
    public abstract class BasePaymentViewController<TPaymentViewModel> : PushedNavigationViewController<TPaymentViewModel> where TPaymentViewModel : BasePaymentViewModel
    {
        #region Properties

        /// <summary>
        /// These four flags are sealed, so every payment screen derived from this class scrolls as
        /// a whole, shows the live chat icon and hides the keyboard on a tap.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override bool UseScrollViewForEntireView => true;

        protected sealed override bool DetectViewTap => true;

        protected sealed override bool HideKeyboardOnViewTap => true;

        /// <summary>
        /// Set in CreateView from the view model's payment kind; the null-coalescing assignments
        /// keep the first value if CreateView runs again.
        /// </summary>
        private UaAndSessionTrackingTypes _uaAndSessionTrackingTypes;

        /// <summary>
        /// Outer vertical stack added to ContentStackView in DrawContent. CreateConstraints
        /// dereferences it, so CreateView must run before CreateConstraints.
        /// </summary>
        protected StackView _mainContentStack;

        /// <summary>
        /// The fields below are created by the Draw methods and read by the Bind methods, so a Bind
        /// helper used before its Draw counterpart dereferences null.
        /// </summary>
        protected StackView _topDetailsStack;
        protected UIImageView _makeLogo;
        protected PaddedLabel _makeAndModelLabel;
        protected PaddedLabel _amountDueLabel;
        protected AccountInfoDetailsView _accountInfoView;

        protected StackView _fieldsStack;
        protected TwoColumnButtonTextFieldWithImage _amountButton;
        protected InlineValidationView _amountValidationView;
        protected TwoColumnButtonTextFieldWithImage _paymentMethodButton;
        protected InlineValidationView _paymentMethodValidationView;
        protected TwoColumnButtonTextFieldWithImage _paymentDateButton;
        protected InlineValidationView _paymentDateValidationView;
        protected DatePicker _datePicker;
        /// <summary>
        /// Private, unlike its siblings: subclasses reach the frequency row only through
        /// DrawPaymentFrequency and BindPaymentFrequency.
        /// </summary>
        private TwoColumnButtonTextFieldWithImage _paymentFrequencyButton;
        protected PaddedLabel _disclaimer;

        protected StackView _buttonsStack;
        protected PaddedButton _cancelButton;
        protected PaddedButton _reviewButton;

        protected UIImageView _speedPayLogo;

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Subclass hook that receives the set before Apply. It chooses which Bind helpers run and
        /// which localization ids and disclaimer arguments they use.
        /// </summary>
        protected abstract void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set);

        #endregion

        #region Overriden Methods

        /// <summary>
        /// The null check matters because _datePicker exists only after DrawPaymentDate has run,
        /// and a DrawFields override may not call it.
        /// </summary>
        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // Dismiss the date picker, if the user selects a different tab
            if (_datePicker != null)
            {
                _datePicker.HandleDissmissTapped();
            }
        }

        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            // Dismiss the date picker, if the user selects a different tab
            if (_datePicker != null)
            {
                _datePicker.HandleDissmissTapped();
            }
        }

        /// <summary>
        /// The branches are tested in order, so a view model flagged as both try-now and
        /// make-payment gets the try-now types. With none of the three flags set, the field stays
        /// null.
        /// </summary>
        protected sealed override void CreateView()
        {
            base.CreateView();

            if (ViewModel.IsTryNowPayment)
            {
                _uaAndSessionTrackingTypes = _uaAndSessionTrackingTypes ?? new UaAndSessionTrackingTypes(SessionTrackingType.TryNowPayment, UaTrackingType.CreateTryNowPayment);
            }
            else if (ViewModel.IsMakePayment)
            {
                _uaAndSessionTrackingTypes = _uaAndSessionTrackingTypes ?? new UaAndSessionTrackingTypes(SessionTrackingType.MakePayment, UaTrackingType.MakePayment);
            }
            else if (ViewModel.IsFuturePayment)
            {
                _uaAndSessionTrackingTypes = _uaAndSessionTrackingTypes ?? new UaAndSessionTrackingTypes(SessionTrackingType.CreateFuturePayment, UaTrackingType.CreateFuturePayment);
            }

            DrawContent();
        }

        /// <summary>
        /// The outer stack is created first, then the three groups in visual order. Each group's
        /// Draw method creates its own stack before its helpers add to it, so an override of
        /// DrawFields or DrawButtons must create _fieldsStack or _buttonsStack before calling those
        /// helpers.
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
            // Added with AddSubview rather than as an arranged subview; its width comes from
            // CreateConstraints.
            ContentStackView.AddSubview(_mainContentStack);

            DrawTopContent();
            DrawFields();
            DrawButtons();
        }

        /// <summary>
        /// Base bindings go first. The subclass then adds its own to a fresh set, and one Apply
        /// activates them together.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            base.CreateBindings();

            var set = this.CreateBindingSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel>();

            CreateBindings(set);

            set.Apply();
        }

        /// <summary>
        /// Matches the main stack's width to the container before DrawConstraints runs.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();

            _mainContentStack.WithSameWidth(ContentStackView);

            DrawConstraints();
        }

        /// <summary>
        /// Subscribed in DrawPaymentDate. Done hands the picker's current Date to
        /// UpdatePaymentDateCommand, so the view model is told of the choice when Done is pressed.
        /// </summary>
        private void DatePicker_DonePressed(object sender, EventArgs e)
        {
            ViewModel.UpdatePaymentDateCommand.Execute(_datePicker.Date);
        }

        #endregion

        #region Drawing Methods

        /// <summary>
        /// Creates the logo, the two summary labels and the account info view. The labels are made
        /// through _topDetailsStack's CreatePaddedLabel with padding 10 on each side.
        /// </summary>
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

            // Account info lists account number, state and co-borrowers, in that order, under the
            // GMResource.AccountInfo title.
            _accountInfoView = new AccountInfoDetailsView(GMResource.AccountInfo, ViewModel.GetId(ViewIdentifiers.AccountInfo + ViewIdentifiers.Title), new string[] { AccountInfoKeys.AccountNumber, AccountInfoKeys.State, AccountInfoKeys.CoBorrowers });
        }

        /// <summary>
        /// Each row gets its ids from ViewModel.GetId: one each for the button, the left label, the
        /// value label and, where the row has one, the validation view. Frequency has no validation
        /// view, and the date row adds an id for its picker.
        /// </summary>
        protected virtual void DrawFields()
        {
            _fieldsStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Vertical,
                BackgroundColor = Colors.Clear,
                Spacing = 0f
            };

            DrawAmount(
                ViewModel.GetId(ViewIdentifiers.EditAmountButton),
                ViewModel.GetId(ViewIdentifiers.AmountLeftLabel),
                ViewModel.GetId(ViewIdentifiers.AmountValueLabel),
                ViewModel.GetId(ViewIdentifiers.EditAmountValidation)
                );

            DrawPaymentMethod(
                ViewModel.GetId(ViewIdentifiers.EditPaymentMethodButton),
                ViewModel.GetId(ViewIdentifiers.PaymentMethodLeftLabel),
                ViewModel.GetId(ViewIdentifiers.PaymentMethodValueLabel),
                ViewModel.GetId(ViewIdentifiers.EditPaymentMethodValidation)
                );

            DrawPaymentDate(
                ViewModel.GetId(ViewIdentifiers.EditPaymentDateButton),
                ViewModel.GetId(ViewIdentifiers.PaymentDateLeftLabel),
                ViewModel.GetId(ViewIdentifiers.PaymentDateValueLabel),
                ViewModel.GetId(ViewIdentifiers.EditPaymentDateValidation),
                ViewModel.GetId(ViewIdentifiers.DatePicker)
                );

            DrawPaymentFrequency(
                ViewModel.GetId(ViewIdentifiers.EditPaymentFrequencyButton),
                ViewModel.GetId(ViewIdentifiers.PaymentFrequencyLeftLabel),
                ViewModel.GetId(ViewIdentifiers.PaymentFrequencyValueLabel)
                );

            DrawDisclaimer(ViewModel.GetId(ViewIdentifiers.Disclaimer));
        }

        /// <summary>
        /// Stacked vertically 20 points apart in the order review, cancel, SpeedPay logo.
        /// </summary>
        protected virtual void DrawButtons()
        {
            _buttonsStack = new StackView
            {
                Orientation = UILayoutConstraintAxis.Vertical,
                BackgroundColor = Colors.Clear,
                Spacing = 20f
            };

            DrawReview(ViewModel.GetId(ViewIdentifiers.ReviewButton));
            DrawCancel();
            DrawSpeedPay();
        }

        /// <summary>
        /// Helpers for subclasses: each caps its summary label at two lines and cuts off overflow
        /// with an ellipsis at the end.
        /// </summary>
        protected void DrawMakeAndModel()
        {
            _makeAndModelLabel.Lines = 2;
            _makeAndModelLabel.LineBreakMode = UILineBreakMode.TailTruncation;
        }

        protected void DrawAmountDue()
        {
            _amountDueLabel.Lines = 2;
            _amountDueLabel.LineBreakMode = UILineBreakMode.TailTruncation;
        }

        /// <summary>
        /// Each row is a two-column button with an edit image, followed by an inline validation
        /// view that starts hidden. BindAmount later sets the validation view's DataContext to the
        /// amount field. DrawPaymentMethod and DrawPaymentDate follow the same pattern.
        /// </summary>
        protected void DrawAmount(string accessibilityID, string leftLabelAccessibilityID, string rightValueAccessibilityID, string validationAccessibilityID)
        {
            _amountButton = _fieldsStack.CreateTwoColumnButtonTextFieldWithImage(Fonts.DetailsRegularBlackText, Fonts.InputBlackText, Fonts.ButtonText, GMImages.ImgEdit, TextAlignment.Right, 20f, 20f, 20f);
            _amountButton.AccessibilityIdentifier = accessibilityID;
            _amountButton.LeftLabel.AccessibilityIdentifier = leftLabelAccessibilityID;
            _amountButton.RightValue.AccessibilityIdentifier = rightValueAccessibilityID;

            _amountValidationView = new InlineValidationView();
            _amountValidationView.AccessibilityIdentifier = validationAccessibilityID;
            _amountValidationView.Hidden = true;
            _fieldsStack.AddSubview(_amountValidationView);
        }

        protected void DrawPaymentMethod(string accessibilityID, string leftLabelAccessibilityID, string rightValueAccessibilityID, string validationAccessibilityID)
        {
            _paymentMethodButton = _fieldsStack.CreateTwoColumnButtonTextFieldWithImage(Fonts.DetailsRegularBlackText, Fonts.InputBlackText, Fonts.ButtonText, GMImages.ImgEdit, TextAlignment.Right, 20f, 20f, 20f);
            _paymentMethodButton.AccessibilityIdentifier = accessibilityID;
            _paymentMethodButton.LeftLabel.AccessibilityIdentifier = leftLabelAccessibilityID;
            _paymentMethodButton.RightValue.AccessibilityIdentifier = rightValueAccessibilityID;

            _paymentMethodValidationView = new InlineValidationView();
            _paymentMethodValidationView.AccessibilityIdentifier = validationAccessibilityID;
            _paymentMethodValidationView.Hidden = true;
            _fieldsStack.AddSubview(_paymentMethodValidationView);
        }

        /// <summary>
        /// Adds the picker after the validation view and subscribes DatePicker_DonePressed to its
        /// Done event. Calling this again creates a new picker and replaces the field.
        /// </summary>
        protected void DrawPaymentDate(string accessibilityID, string leftLabelAccessibilityID, string rightValueAccessibilityID, string validationAccessibilityID, string datePickerAccessibilityID)
        {
            _paymentDateButton = _fieldsStack.CreateTwoColumnButtonTextFieldWithImage(Fonts.DetailsRegularBlackText, Fonts.InputBlackText, Fonts.ButtonText, GMImages.ImgEdit, TextAlignment.Right, 20f, 20f, 20f);
            _paymentDateButton.AccessibilityIdentifier = accessibilityID;
            _paymentDateButton.LeftLabel.AccessibilityIdentifier = leftLabelAccessibilityID;
            _paymentDateButton.RightValue.AccessibilityIdentifier = rightValueAccessibilityID;

            _paymentDateValidationView = new InlineValidationView();
            _paymentDateValidationView.AccessibilityIdentifier = validationAccessibilityID;
            _paymentDateValidationView.Hidden = true;
            _fieldsStack.AddSubview(_paymentDateValidationView);

            _datePicker = new DatePicker
            {
                AccessibilityIdentifier = datePickerAccessibilityID
            };
            _datePicker.DonePressed += DatePicker_DonePressed;
            _fieldsStack.AddSubview(_datePicker);
        }

        /// <summary>
        /// No validation view for frequency; its visibility is bound in BindPaymentFrequency.
        /// </summary>
        protected void DrawPaymentFrequency(string accessibilityID, string leftLabelAccessibilityID, string rightValueAccessibilityID)
        {
            _paymentFrequencyButton = _fieldsStack.CreateTwoColumnButtonTextFieldWithImage(Fonts.DetailsRegularBlackText, Fonts.InputBlackText, Fonts.ButtonText, GMImages.ImgEdit, TextAlignment.Right, 20f, 20f, 20f);
            _paymentFrequencyButton.AccessibilityIdentifier = accessibilityID;
            _paymentFrequencyButton.LeftLabel.AccessibilityIdentifier = leftLabelAccessibilityID;
            _paymentFrequencyButton.RightValue.AccessibilityIdentifier = rightValueAccessibilityID;
        }

        protected void DrawDisclaimer(string accessibilityID)
        {
            // Uses the system's preferred footnote font with 20 points of padding on each side.
            _disclaimer = _fieldsStack.CreatePaddedLabel(UIFont.PreferredFootnote, TextAlignment.Left, 20f, 20f, 20f, 20f);
            _disclaimer.AccessibilityIdentifier = accessibilityID;
        }

        protected void DrawReview(string accessibilityID)
        {
            _reviewButton = _buttonsStack.CreatePaddedButton(Fonts.ContentHelpLinkText, 0, 0, 46f, 0);
            _reviewButton.AccessibilityIdentifier = accessibilityID;
        }

        protected void DrawCancel()
        {
            _cancelButton = _buttonsStack.CreatePaddedButton(Fonts.ContentHelpLinkText, 0, 0, 46f, 0);
            _cancelButton.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.CancelButton);
            // Borderless, which sets cancel apart from the review button drawn with the same font
            // and padding.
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

        /// <summary>
        /// localizationId is passed to WithConversion as a converter name, which MvvmCross resolves
        /// to turn AmountTitleText into the label text. The other Bind helpers with this parameter
        /// use it the same way.
        /// </summary>
        protected void BindAmount(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_amountButton.LeftLabel)
                .For(v => v.Text)
                .To(vm => vm.AmountTitleText)
                .WithConversion(localizationId);

            // The value label shows EnteredTotalAmountDue.Value, while the validation view is
            // bound to the whole EnteredTotalAmountDue object.
            set.Bind(_amountButton.RightValue)
                 .For(v => v.Text)
                 .To(vm => vm.EnteredTotalAmountDue.Value);

            set.Bind(_amountButton)
                .For(v => v.BindTap())
                .To(vm => vm.EditPaymentAmountCommand);

            set.Bind(_amountValidationView)
                .For(v => v.DataContext)
                .To(vm => vm.EnteredTotalAmountDue);
        }

        protected void BindPaymentMethod(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_paymentMethodButton.LeftLabel)
                .For(v => v.Text)
                .To(vm => vm.PaymentMethodTitleText)
                .WithConversion(localizationId);

            set.Bind(_paymentMethodButton.RightValue)
                 .For(v => v.Text)
                 .To(vm => vm.SelectedPaymentMethodName);

            set.Bind(_paymentMethodButton)
                .For(v => v.BindTap())
                .To(vm => vm.EditPaymentMethodCommand);

            // Validation follows SelectedWallet, not the displayed SelectedPaymentMethodName.
            set.Bind(_paymentMethodValidationView)
                .For(v => v.DataContext)
                .To(vm => vm.SelectedWallet);
        }

        protected void BindPaymentDate(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_paymentDateButton.LeftLabel)
                .For(v => v.Text)
                .To(vm => vm.PaymentDateTitleText)
                .WithConversion(localizationId);

            set.Bind(_paymentDateButton.RightValue)
                 .For(v => v.Text)
                 .To(vm => vm.SelectedDate);

            // Tapping the date row runs the picker view model's toggle command. The picker itself
            // takes its date, limits and highlighted date from the bindings below.
            set.Bind(_paymentDateButton)
                .For(v => v.BindTap())
                .To(vm => vm.PaymentDatePicker.ToggleDatePickerVisibilityCommand);

            set.Bind(_paymentDateValidationView)
                .For(v => v.DataContext)
                .To(vm => vm.PaymentDatePicker.SelectedDate);

            // The picker shows SelectedDate.Value, while the validation view above gets the
            // SelectedDate object itself, the same split as in the amount row.
            set.Bind(_datePicker)
                .For(v => v.Date)
                .To(vm => vm.PaymentDatePicker.SelectedDate.Value);

            set.Bind(_datePicker)
                .For(v => v.MinDate)
                .To(vm => vm.PaymentDatePicker.MinDatePickerDate);

            set.Bind(_datePicker)
                .For(v => v.MaxDate)
                .To(vm => vm.PaymentDatePicker.MaxDatePickerDate);

            // HighlightedDate comes from AccountPaymentDetails, separately from the selected date
            // the picker shows.
            set.Bind(_datePicker)
                .For(v => v.HighlightedDate)
                .To(vm => vm.AccountPaymentDetails.SelectedPaymentDate);
        }

        protected void BindPaymentFrequency(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_paymentFrequencyButton.LeftLabel)
                .For(v => v.Text)
                .To(vm => vm.PaymentFrequencyTitleText)
                .WithConversion(localizationId);

            set.Bind(_paymentFrequencyButton.RightValue)
                 .For(v => v.Text)
                 .To(vm => vm.PaymentFrequency);

            set.Bind(_paymentFrequencyButton)
                .For(v => v.BindTap())
                .To(vm => vm.EditPaymentFrequencyCommand);

            // Hidden is the opposite of CanChoosePaymentFrequency, which is why the boolean is
            // inverted.
            set.Bind(_paymentFrequencyButton)
                .For(v => v.Hidden)
                .To(vm => vm.CanChoosePaymentFrequency)
                .WithConversion(new MvxInvertedBooleanConversion());
        }

        /// <summary>
        /// args reach the converter as its parameter. The result goes to AttributedText, so the
        /// converter named by localizationId must produce an attributed string.
        /// </summary>
        protected void BindDisclaimer(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId, params object[] args)
        {
            set.Bind(_disclaimer)
                .For(v => v.AttributedText)
                .To(vm => vm.DisclaimerText)
                .WithConversion(localizationId, args);
        }

        protected void BindReviewPayment(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_reviewButton.TitleLabel)
                .For(v => v.Text)
                .To(vm => vm.ReviewButtonText)
                .WithConversion(localizationId);

            // A review tap runs ReviewPaymentCommand.
            set.Bind(_reviewButton)
                .For(v => v.BindTap())
                .To(vm => vm.ReviewPaymentCommand);
        }

        protected void BindCancelPayment(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentViewModel>, TPaymentViewModel> set, string localizationId)
        {
            set.Bind(_cancelButton.TitleLabel)
                .For(v => v.Text)
                .To(vm => vm.CancelButtonText)
                .WithConversion(localizationId);

            // Cancel runs OnGoBackCommand, not a payment-specific command.
            set.Bind(_cancelButton)
                .For(v => v.BindTap())
                .To(vm => vm.OnGoBackCommand);
        }

        #endregion
    }
}
