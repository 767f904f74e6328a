/*
 * A base for the screen where the user picks how much to pay. It lays out a vertical stack with
 * the select-amount heading, a label, an other-amount radio row with an editor and a confirm
 * button, plus a separate row with a submit button and a logo container. CreateView draws the
 * rows, and CreateBindings applies two sets: the screen's own set and _paymentFieldsBindingSet,
 * which DrawFields creates. CreateConstraints then pins the stacks. While the screen is visible,
 * the controller listens to two radio rows. Choosing the max-available row dismisses the editor's
 * keyboard, and choosing the other-amount row opens it and scrolls to that row.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using System;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    public abstract partial class BasePaymentAmountViewController<TPaymentAmountViewModel> : PushedNavigationViewController<TPaymentAmountViewModel>
                                                                   where TPaymentAmountViewModel : BasePaymentAmountViewModel
    {
        //scroll view content
        protected StackView _mainContentStack;
        protected StackView _fieldsStack;
        protected PaddedLabel _selectAmountLabel;
        protected RadioButtonView _maxAvailableAmountRadio;
        protected RadioButtonView _pastDueAmountRadio;
        protected RadioButtonView _totalDueAmountRadio;
        protected RadioButtonView _monthlyDueAmountRadio;
        protected RadioButtonWithEditorView _otherAmountRadio;
        protected PaddedLabel _minAmountLabel;

        //non-scroll view content
        protected StackView _buttonsStack;
        protected PaddedButton _confirmButton;
        protected PaddedButton _submitButton;
        /// <summary>
        /// Private and built by DrawSpeedPayLogoContainer; CreateConstraints pins it to the right
        /// of _buttonsStack.
        /// </summary>
        private StickToBottomWrapperView _speedPayLogoContainer;
        protected PaddedLabel _maxAvailableAmountLabel;
        /// <summary>
        /// Readonly and created with the controller, so it exists before any Draw method runs.
        /// </summary>
        protected readonly PaddedTextField _termsTextField = new PaddedTextField();

        /// <summary>
        /// The bindings of the fields, made when the fields are drawn and applied with the screen's
        /// other bindings.
        /// </summary>
        protected MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel> _paymentFieldsBindingSet;

        /// <summary>
        /// A hook that runs before the built-in bindings, with the screen's own set; it is empty by
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel> set)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            base.CreateView();

            // Draws the fields before the buttons; the fields step also creates
            // _paymentFieldsBindingSet, which CreateBindings needs.
            DrawContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawContent()
        {
            DrawFields();
            DrawButtons();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel>();

            // The hook comes first, so subclass bindings join the same set and are applied with
            // it.
            CreateBindings(set);

            BindSelectAmount(set, LocalizationIds.PaymentAmount.SelectAmountLabel);
            BindOtherAmount(set, LocalizationIds.PaymentAmount.OtherAmountCoreInformationLabel);
            BindConfirm(set, LocalizationIds.PaymentAmount.ConfirmAmountLabel);

            set.Apply();
            // The fields set is applied after the main set. It must already have been created by
            // DrawFields during CreateView; if a DrawFields override skips the base call, this
            // field is null and Apply throws a NullReferenceException.
            _paymentFieldsBindingSet.Apply();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();

            // The main stack is inset like on the confirm screen: by one spacing on the left and
            // top, two spacings narrower than the view, and as tall as the view minus the bottom
            // safe-area inset and one spacing. The other-amount row is held to the width of the
            // max-available row.
            View.AddConstraints(_mainContentStack.AtLeftOf(View, ViewConstants.GenericSpacing),
                    _mainContentStack.AtTopOf(View, ViewConstants.GenericSpacing),
                    _mainContentStack.WithSameWidthAs(View, -(ViewConstants.GenericSpacing * 2)),
                    _mainContentStack.WithSameHeightAs(View, -View.SafeAreaInsets.Bottom - ViewConstants.GenericSpacing),

                    _otherAmountRadio.Width().EqualTo().WidthOf(_maxAvailableAmountRadio),
                    _selectAmountLabel.AtTopOf(_fieldsStack),

                    _submitButton.AtLeftOf(_buttonsStack, ViewConstants.GenericSpacing / 2),
                    _speedPayLogoContainer.AtRightOf(_buttonsStack, ViewConstants.GenericSpacing / 2)
                 );

            // Adds, for each arranged view, the constraints the stack keeps for it, after
            // CreateView has filled the stacks.
            foreach (var view in _fieldsStack.Views)
                View.AddConstraints(_fieldsStack.ConstraintDictionary()[view].None());

            foreach (var view in _buttonsStack.Views)
                View.AddConstraints(_buttonsStack.ConstraintDictionary()[view].None());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindSelectAmount(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel> set, string localizationId)
        {
            // The heading text switches on UserHasMultiplePayments through BoolToLocalizedString,
            // using localizationId, and replaces the fixed text that DrawSelectAmount set.
            set.Bind(_selectAmountLabel).For(a => a.Text).To(vm => vm.UserHasMultiplePayments).WithConversion("BoolToLocalizedString", localizationId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BindOtherAmount(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel> set, string localizationId)
        {
            // OneWay means the editor shows OtherAmount through the converter, but text the user
            // types is not written back to the view model through this binding.
            set.Bind(_otherAmountRadio).For(a => a.Editor.Text).To(vm => vm.OtherAmount).WithConversion(LocalizationConstants.Conversion.NumberAsTwoDecimalString).OneWay();
            // Bound by name, so renaming the view's IsEditorEnabled property would not be caught
            // when compiling and would only break the binding at run time.
            set.Bind(_otherAmountRadio).For("IsEditorEnabled").To(vm => vm.IsOtherAmountSelected);
            // MaxAvailableAmount is read once, here, as a fixed argument, while MinAvailableAmount
            // is followed as it changes.
            set.Bind(_otherAmountRadio).For(a => a.CoreInformationLabel)
                .To(vm => vm.MinAvailableAmount)
                .WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, localizationId, ViewModel.MaxAvailableAmount);
            // The radio and the editor's enabled state both follow IsOtherAmountSelected, so
            // selecting the other-amount option also enables its editor.
            set.Bind(_otherAmountRadio).For(a => a.RadioSelected).To(vm => vm.IsOtherAmountSelected);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindConfirm(MvxFluentBindingDescriptionSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel> set, string localizationId)
        {
            // The title follows PaymentAmountConfirmLabelText through the localization of
            // localizationId.
            set.Bind(_confirmButton.TitleLabel).For(a => a.Text).To(vm => vm.PaymentAmountConfirmLabelText).WithConversion(LocalizationConstants.Conversion.LocalizedString, localizationId);
            set.Bind(_selectAmountLabel).For("AccessibilityValue").To(vm => vm.UserHasMultiplePayments).WithConversion("BoolToLocalizedString", AccessibilityIdentifiers.PaymentAmount.SelectAmount);
            // Enabled follows IsConfirmAmountButtonEnabled from now on, overriding the true that
            // DrawConfirm set.
            set.Bind(_confirmButton).For(c => c.Enabled).To(vm => vm.IsConfirmAmountButtonEnabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // Both editors get the base's InputAccessoryToolbar above their keyboard.
            _maxAvailableAmountRadio.EditorTextField.InputAccessoryView = InputAccessoryToolbar;
            // The handlers are attached on each appearance and detached in ViewWillDisappear, so a
            // screen shown again does not run each handler twice.
            _maxAvailableAmountRadio.ViewSelectedEvent += MaxAvailableAmountRadio_ViewSelectedEvent;
            _otherAmountRadio.EditorTextField.InputAccessoryView = InputAccessoryToolbar;
            _otherAmountRadio.ViewSelectedEvent += OtherAmountRadio_ViewSelectedEvent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            // Guards against a disappearance that happens before the radios were drawn.
            if (_maxAvailableAmountRadio != null)
            {
                _maxAvailableAmountRadio.ViewSelectedEvent -= MaxAvailableAmountRadio_ViewSelectedEvent;
            }

            if (_otherAmountRadio != null)
            {
                _otherAmountRadio.ViewSelectedEvent -= OtherAmountRadio_ViewSelectedEvent;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MaxAvailableAmountRadio_ViewSelectedEvent(object sender, EventArgs e)
        {
            // Choosing the max-available option ends editing in the other-amount field, which
            // dismisses its keyboard.
            _otherAmountRadio.EditorTextField.ResignFirstResponder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OtherAmountRadio_ViewSelectedEvent(object sender, EventArgs e)
        {
            // Opens the keyboard on the other-amount editor, then scrolls so that the row stays in
            // view above the keyboard.
            _otherAmountRadio.EditorTextField.BecomeFirstResponder();

            ScrollToOtherAmountRadioPosition();
        }

        /// <summary>
        /// These flags turn on the base's handling of taps on the view, keyboard hiding on those
        /// taps, and keyboard tracking. Sealed, so every amount screen keeps them.
        /// </summary>
        protected sealed override bool DetectViewTap => true;

        protected sealed override bool HideKeyboardOnViewTap => true;

        protected sealed override bool DetectKeyboardAppearance => true;

        /// <summary>
        /// Unlike the confirm screen, this screen does not ask for a whole-view scroll view.
        /// </summary>
        protected sealed override bool UseScrollViewForEntireView => false;

        protected sealed override bool ScreenDisplaysLiveChatIcon => false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawFields()
        {
            // Removing the previous main stack means a repeated call replaces the layout instead
            // of adding a second copy.
            _mainContentStack?.RemoveFromSuperview();

            // A fresh set is created on each draw, so only the latest one is applied by
            // CreateBindings.
            _paymentFieldsBindingSet = this.CreateBindingSet<IMvxIosView<TPaymentAmountViewModel>, TPaymentAmountViewModel>();
            _maxAvailableAmountLabel = new PaddedLabel();

            // The shared rows: the amount to choose, the most that can be paid, another amount,
            // then the confirm button.
            DrawSelectAmount(AccessibilityIdentifiers.PaymentAmount.SelectAmount);
            // Fills _maxAvailableAmountRadio and the past-due, total-due and monthly-due radios
            // through their out parameters; the three extra identifiers are null here.
            DrawMaxAvailableAmount(AccessibilityIdentifiers.PaymentAmount.SelectAmount, null, null, null);
            // The row's identifier is the SelectAmount identifier followed by "OtherAmount"; the
            // minimum label below uses the same identifier followed by "Minimum".
            DrawOtherAmount(AccessibilityIdentifiers.PaymentAmount.SelectAmount + "OtherAmount", null, null, null);
            DrawMinAmount(AccessibilityIdentifiers.PaymentAmount.SelectAmount + "Minimum");
            // The confirm button's accessibility identifier is the value passed in here, which is
            // a localization ID.
            DrawConfirm(LocalizationIds.PaymentAmount.ConfirmAmountLabel);
            _fieldsStack = new StackView()
            {
                Views = new UIView[] { _selectAmountLabel, _maxAvailableAmountLabel },
                Axis = UILayoutConstraintAxis.Vertical,
            };
            // The radio row is arranged as it is: moving it in through Views would take its
            // content out (its RemoveFromSuperview detaches its container).
            _fieldsStack.Stack.AddArrangedSubview(_otherAmountRadio);
            _fieldsStack.Stack.AddArrangedSubview(_confirmButton);

            _mainContentStack = new StackView()
            {
                Views = new UIView[] { _fieldsStack },
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.Fill,
            };
            // Only the outer stack is added to the view; CreateConstraints gives it its position.
            View.AddSubview(_mainContentStack);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawButtons()
        {
            // Removes the previous row before new ones are built in its place.
            _buttonsStack?.RemoveFromSuperview();

            _submitButton = new PaddedButton()
            {
                BackgroundColor = ColorConstants.Backgrounds.MakePrimaryBlue,
                TitleLabel = { TextColor = ColorConstants.Fonts.WhiteText },
                ContentEdgeInsets = ViewConstants.GenericEdgeInsets,
            };

            // Builds the logo container before the row; the container is not one of the row's
            // Views.
            DrawSpeedPayLogoContainer();

            _buttonsStack = new StackView()
            {
                Views = new UIButton[] { _submitButton },
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Center,
                Distribution = UIStackViewDistribution.Fill,
                WantsLayerBorder = false
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawSelectAmount(string accessibilityID)
        {
            _selectAmountLabel?.RemoveFromSuperview();

            // This fixed text shows only until BindSelectAmount replaces it.
            _selectAmountLabel = new PaddedLabel()
            {
                Text = Strings.PaymentAmount.SelectAmountLabel,
                TextColor = ColorConstants.Fonts.DarkBlueText,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                Font = UIFontHelper.Bold(),
                ContentEdgeInsets = ViewConstants.GenericEdgeInsets,
                AccessibilityIdentifier = accessibilityID,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawMaxAvailableAmount(string accessibilityID, string topHeaderAccessibilityID, string bottomValueAccessibilityID, string bottomRightValueAccessibilityID)
        {
            _maxAvailableAmountRadio?.RemoveFromSuperview();

            // The helper assigns all four radio fields through out parameters; only the
            // max-available row is removed first.
            DrawRadioContainerWidthEqualWidthOfSelectedAmountView(accessibilityID, out _maxAvailableAmountRadio, out _pastDueAmountRadio, out _totalDueAmountRadio, out _monthlyDueAmountRadio, topHeaderAccessibilityID, bottomValueAccessibilityID, bottomRightValueAccessibilityID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawOtherAmount(string accessibilityID, string topHeaderAccessibilityID, string bottomValueAccessibilityID, string bottomRightValueAccessibilityID)
        {
            _otherAmountRadio?.RemoveFromSuperview();

            // A decimal pad editor that starts at 0.0 formatted with "N2", for example "0.00"
            // under the en-US culture. The decimal separator follows the current culture.
            _otherAmountRadio = new RadioButtonWithEditorView
            {
                DecimalPad = true,
                InitialEditorAmount = 0.0f.ToString("N2"),
                HeaderLabel =
                    {
                        Text = Strings.PaymentAmount.OtherAmountTitle,
                        TextColor = ColorConstants.Primary.MakePrimaryBlue
                    },
                AccessibilityIdentifier = accessibilityID,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawMinAmount(string accessibilityID)
        {
            _minAmountLabel?.RemoveFromSuperview();

            // Built in DrawFields but not put into _fieldsStack, which holds only the
            // select-amount label, the max-available label, the other-amount row and the confirm
            // button.
            _minAmountLabel = new PaddedLabel()
            {
                BackgroundColor = ColorConstants.Backgrounds.LightGoldBackground,
                FirstTextColor = ColorConstants.Fonts.DarkBlueText,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                Font = UIFontHelper.Bold(),
                ContentEdgeInsets = ViewConstants.GenericEdgeInsets,
                AccessibilityIdentifier = accessibilityID,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawConfirm(string accessibilityID)
        {
            _confirmButton?.RemoveFromSuperview();

            // Starts enabled; BindConfirm then ties Enabled to IsConfirmAmountButtonEnabled.
            _confirmButton = new PaddedButton()
            {
                BackgroundColor = ColorConstants.Backgrounds.MakePrimaryBlue,
                TitleLabel = { TextColor = ColorConstants.Fonts.WhiteText },
                Enabled = true,
                AccessibilityIdentifier = accessibilityID
            };
        }
    }
}
