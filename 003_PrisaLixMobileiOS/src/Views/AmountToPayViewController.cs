/*
 * Builds the screen where the user picks how much to pay. It shows a vertical stack of radio rows
 * for the total, monthly and past-due amounts, editor rows for an other amount and for principal
 * payments, their error labels, a divider, a payment breakdown and a disclaimer, with a logo
 * wrapper and a confirm button laid out outside the stack. CreateView creates and stacks the
 * views, CreateConstraints positions them, and CreateBindings connects visibility, texts and row
 * models to AmountToPayViewModel. Choosing a row does not go through bindings: five rows raise
 * ViewSelectedEvent, and each handler runs one view model command. The stack stays hidden until
 * IsDisplayReady is true.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.iOS.Views.Custom.PaymentBreakdown;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AmountToPayViewController : PushedNavigationViewController<AmountToPayViewModel>
    {
        /// <summary>
        /// Editor row for an extra principal amount. It shows together with
        /// _principalComboPaymentView and, unlike the other editor rows, gets no selection handler
        /// in CreateBindings.
        /// </summary>
        private RadioButtonWithEditorView _additionalPrincipalPaymentField;
        private PaddedButton _confirmAmountButton;
        /// <summary>
        /// Holds every arranged row in the order set by AddViewsToContentStack; it is created
        /// hidden so nothing shows until the view model sets IsDisplayReady.
        /// </summary>
        private UIStackView _contentStackView;
        private PaddedLabel _DCLADisclaimerLabel;
        /// <summary>
        /// Sits in the stack in place of _dividerView, which lives inside it; bindings toggle it
        /// with ShowPrincipalPayments and set its ContainerMargins from DividerMargins.
        /// </summary>
        private UIView _dividerContainerView;
        private HorizontalDivider _dividerView;
        private RadioButtonView _monthlyDueRadio;
        private RadioButtonWithEditorView _otherAmountRadio;
        private RadioButtonView _pastDueRadio;
        private PaymentBreakdownView _paymentBreakdown;
        private PaddedLabel _principalAdditionalErrorLabel;
        private UIView _principalComboPaymentView;
        private RadioButtonWithEditorView _principalOnlyAmountRadio;
        private PaddedLabel _principalOnlyErrorLabel;
        private UILabel _selectAmountLabel;
        /// <summary>
        /// Not part of the stack; it is laid out below the stack and shown only while
        /// ShowDisclosure is true.
        /// </summary>
        private StickToBottomWrapperView _speedPayLogoContainer;
        private RadioButtonView _totalDueRadio;

        #region Controller configuration

        /// <summary>
        /// Read-only switches the base controller consults: the live chat icon is shown and the
        /// whole screen sits in a scroll view.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon { get; } = true;
        protected sealed override bool UseScrollViewForEntireView { get; } = true;
        protected sealed override bool DetectViewTap { get; } = true;

        /// <summary>
        /// Taps on the view hide the keyboard opened by the amount editors, and the base controller
        /// tracks keyboard appearance.
        /// </summary>
        protected sealed override bool HideKeyboardOnViewTap { get; } = true;
        protected sealed override bool DetectKeyboardAppearance { get; } = true;
        #endregion

        /// <summary>
        /// Runs base.CreateView first, then creates the controls. AddViewsToContentStack must stay
        /// last: it adds every field that the three helpers before it create, and it would find
        /// them still null if moved up.
        /// </summary>
        protected sealed override void CreateView()
        {
            base.CreateView();


            _contentStackView = new UIStackView()
            {
                Hidden = true
            };

            _selectAmountLabel = new UILabel();

            CreateRadios();

            CreateViewForAdditionalPrincipal();

            CreateConfirmSection();

            AddViewsToContentStack();
        }

        /// <summary>
        /// Only _totalDueRadio gets a top margin, AppDimens.RadioButtonTopMargin, on both Margins
        /// and ContainerMargins. The other fixed rows zero both, and their gaps come from the
        /// Vertical values in CreateConstraints.
        /// </summary>
        private void CreateRadios()
        {
            _totalDueRadio = new RadioButtonView()
            {
                Margins = new UIEdgeInsets(AppDimens.RadioButtonTopMargin, 0, 0, 0),
                ContainerMargins = new UIEdgeInsets(AppDimens.RadioButtonTopMargin, 0, 0, 0),
            };

            _monthlyDueRadio = new RadioButtonView()
            {
                Margins = new UIEdgeInsets(0, 0, 0, 0),
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };

            _pastDueRadio = new RadioButtonView()
            {
                Margins = new UIEdgeInsets(0, 0, 0, 0),
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };

            _otherAmountRadio = new RadioButtonWithEditorView()
            {
                Margins = new UIEdgeInsets(0, 0, 0, 0),
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };

            // Sets ContainerMargins only, so its Margins keep the RadioButtonWithEditorView
            // default.
            _principalOnlyAmountRadio = new RadioButtonWithEditorView()
            {
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };

            _principalOnlyErrorLabel = new PaddedLabel();
        }

        /// <summary>
        /// Creates the divider and the principal-addition views. _dividerView is not stacked
        /// directly; AddViewsToContentStack places it inside _dividerContainerView.
        /// </summary>
        private void CreateViewForAdditionalPrincipal()
        {
            _dividerContainerView = new UIView();

            // The top and side margins come from AppDimens, while the bottom margin is a fixed 10.
            _dividerView = new HorizontalDivider()
            {
                ContainerMargins = new UIEdgeInsets(AppDimens.DividerViewTopMargin, AppDimens.DividerViewLeftRightMargin, 10, AppDimens.DividerViewLeftRightMargin),
            };

            _principalComboPaymentView = new UIView();

            _principalAdditionalErrorLabel = new PaddedLabel();

            _additionalPrincipalPaymentField = new RadioButtonWithEditorView()
            {
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };
        }

        /// <summary>
        /// The breakdown and the disclaimer go into the stack; the logo wrapper and the confirm
        /// button are added to the view in CreateConstraints.
        /// </summary>
        private void CreateConfirmSection()
        {
            _paymentBreakdown = new PaymentBreakdownView()
            {
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0)
            };

            _DCLADisclaimerLabel = new PaddedLabel();

            _speedPayLogoContainer = new StickToBottomWrapperView();

            _confirmAmountButton = new PaddedButton();
        }

        /// <summary>
        /// The array order is the top-to-bottom order of the stack, so a new row belongs at its
        /// place in this list. Views left out of it, such as the confirm button, must be added to
        /// the view elsewhere.
        /// </summary>
        private void AddViewsToContentStack()
        {
            _contentStackView.Axis = UILayoutConstraintAxis.Vertical;

            var arrangedViews = new UIView[]
            {
                _selectAmountLabel, _totalDueRadio, _monthlyDueRadio, _pastDueRadio, _otherAmountRadio, _principalOnlyAmountRadio, _principalOnlyErrorLabel,
                _dividerContainerView, _principalComboPaymentView, _principalAdditionalErrorLabel, _additionalPrincipalPaymentField, _paymentBreakdown, _DCLADisclaimerLabel
            };

            foreach (var view in arrangedViews)
            {
                _contentStackView.AddArrangedSubview(view);
            }

            // The divider is a subview of its container, so hiding the container through
            // ShowPrincipalPayments also hides the divider.
            _dividerContainerView.AddSubview(_dividerView);
        }

        /// <summary>
        /// Adds the stack to the view and fills it, adds the logo wrapper and the button outside
        /// it, then gives each row a height and a neighbour. Several gaps passed to Vertical, such
        /// as 12 and 16 around the divider, match margins in the sketch below, so a change to one
        /// belongs in the other.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            //                             _principalOnlyErrorLabel
            // ________________________________________________________________
            //|            *responsize height to error content label         |
            //|________________________________________________________________|
            //
            //                               margin: 12
            // ________________________________________________________________
            //|                      _dividerView                              |
            //|________________________________________________________________|
            //|              *height 4 DP for divider_bar_color*               |
            //|________________________________________________________________|
            //
            //                               margin: 16
            // ________________________________________________________________
            //|                      _selectAmountLabel                        |
            //|________________________________________________________________|
            //|                 *height of font size  LARGE*                   |
            //|________________________________________________________________|
            //
            //                              _otherAmountRadio
            // ________________________________________________________________
            //|               *responsive height by text/font size             |
            //|________________________________________________________________|
            //
            //                            _principalOnlyAmountRadio
            // ________________________________________________________________
            //|               *responsive height by text/font size             |
            //|________________________________________________________________|
            //
            //                    _principalAdditionalErrorLabel
            // ________________________________________________________________
            //|            *responsize height to error content label         |
            //|________________________________________________________________|
            //
            //                     _additionalPrincipalPaymentField
            // ________________________________________________________________
            //|                *responsive height of text/font size            |
            //|________________________________________________________________|
            //
            //                              _paymentBreakdown
            //|                  *responsive height for content               |
            //|                  *responsive height for text/font size        |
            //|________________________________________________________________|
            //
            //                               _DCLADisclaimerLabel
            // ________________________________________________________________
            //|                *responsive height for content                  |
            //|                margin: 4 UNITS TO CONTENT MARGIN               |
            //|________________________________________________________________|
            //
            //                                 margin: 10
            // ________________________________________________________________
            //|                                                                |
            //|                                                                |
            //|________________________________________________________________|
            //
            //                              _confirmAmountButton
            // ________________________________________________________________
            //|            *responsive height for text/font size               |
            //|                *MARGIN: 8 UNITS ON CONTAINER MARGIN            |
            var c = GetCurrentCenter();

            c.Level(0).Subviews(_contentStackView);

            // Passed by ref, so StackSubview may reassign _contentStackView; the bindings read the
            // field after this call. Spacing(0) leaves the row gaps to the margins and the
            // Vertical values.
            c.StackSubview(ref _contentStackView, UILayoutConstraintAxis.Vertical)
             .Spacing(0)
             .FillY().FillX();

            // These two views are siblings of the stack, not rows in it, so the confirm button
            // stays visible while the stack is hidden for IsDisplayReady.
            c.Subviews(_speedPayLogoContainer, _confirmAmountButton);

            // None() comes before Height() on the three labels whose visibility is bound through
            // StringEmptyConverter: this one, _principalAdditionalErrorLabel and
            // _DCLADisclaimerLabel.
            c.Subview(_principalOnlyErrorLabel).None().Height().ToSelf().FillX()
             .AnchorTo(_dividerView).Vertical(12);

            c.Subview(_dividerContainerView).Height().To(AppDimens.DividerViewHeight).FillX()
                .AnchorTo(_dividerView).Vertical(16);

            c.Subview(_dividerView).Height().ToSelf().FillX();

            // Gets a fixed height from AppDimens.FontSizeMediumNormal, while the radio rows use
            // ToSelf and size to their own content.
            c.Subview(_selectAmountLabel).Height().To(AppDimens.FontSizeMediumNormal).FillX()
             .AnchorTo(_monthlyDueRadio).Vertical(4);

            c.Subview(_otherAmountRadio).Height().ToSelf().FillX()
             .AnchorTo(_principalOnlyAmountRadio).Vertical(12);

            c.Subview(_totalDueRadio).Height().ToSelf().FillX();

            c.Subview(_monthlyDueRadio).Height().ToSelf().FillX()
             .AnchorTo(_pastDueRadio).Vertical(12);

            c.Subview(_pastDueRadio).Height().ToSelf().FillX()
             .AnchorTo(_otherAmountRadio).Vertical(12);

            c.Subview(_principalOnlyAmountRadio).Height().ToSelf().FillX().AnchorTo(_principalOnlyErrorLabel).Vertical(4);

            c.Subview(_principalAdditionalErrorLabel).None().Height().ToSelf().FillX()
             .AnchorTo(_additionalPrincipalPaymentField).Vertical(4);

            c.Subview(_additionalPrincipalPaymentField).Height().ToSelf().FillX();

            // The breakdown is placed by its top edge with an offset of 8, instead of the
            // self-sized height the rows above use.
            c.Subview(_paymentBreakdown).Top().ToBottom(8).FillX();

            c.Subview(_DCLADisclaimerLabel).None().Height().ToSelf().FillX()
             .AnchorTo(_paymentBreakdown).Vertical(4);

            c.Subview(_speedPayLogoContainer).Height().ToSelf().FillX()
                .AnchorTo(_contentStackView).Vertical(10);

            // Besides FillX, only the button gets a side inset, AppDimens.EqualSideMargin relative
            // to View.
            c.Subview(_confirmAmountButton).Height().ToSelf().FillX().AtLeftOf(View).WithRelativePadding(AppDimens.EqualSideMargin)
             .AnchorTo(_speedPayLogoContainer).Vertical(8);

            c.Apply(true);
        }

        /// <summary>
        /// Collects every binding in one set and applies it once, then attaches the five selection
        /// handlers. Visibility of the fixed rows follows the view model's option flags, and the
        /// editor rows and the breakdown each take a row model from a view model property.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<AmountToPayViewController, AmountToPayViewModel>();

            set.Bind(_contentStackView)
                .For(v => v.Visible())
                .To(vm => vm.IsDisplayReady);

            set.Bind(_speedPayLogoContainer)
                .For(v => v.Visible())
                .To(vm => vm.ShowDisclosure);

            // RegularPayOption, OptionInLieuRegularPayment and PastDueOption each control one
            // fixed row independently, so any combination of the three rows can show.
            set.Bind(_monthlyDueRadio)
                .For(v => v.Visible())
                .To(vm => vm.RegularPayOption);

            set.Bind(_totalDueRadio)
                .For(v => v.Visible())
                .To(vm => vm.OptionInLieuRegularPayment);

            set.Bind(_pastDueRadio)
                .For(v => v.Visible())
                .To(vm => vm.PastDueOption);

            // Each fixed row shows the amount it stands for.
            set.Bind(_monthlyDueRadio).For(v => v.ViewModel).To(vm => vm.CurrentAmountDue);
            set.Bind(_pastDueRadio).For(v => v.ViewModel).To(vm => vm.PastAmountDue);
            set.Bind(_totalDueRadio).For(v => v.ViewModel).To(vm => vm.TotalAmountDue);

            // The principal-only row takes its visibility and its row model from two separate
            // properties, ShowPrincipalOnlyPayments and PrincipalOnlyAmount.
            set.Bind(_principalOnlyAmountRadio)
                .For(v => v.Visible())
                .To(vm => vm.ShowPrincipalOnlyPayments);

            set.Bind(_principalOnlyAmountRadio)
                .For(v => v.ViewModel)
                .To(vm => vm.PrincipalOnlyAmount);

            set.Bind(_otherAmountRadio)
                .For(v => v.ViewModel)
                .To(vm => vm.OtherAmount);

            set.Bind(_paymentBreakdown)
                .For(v => v.ViewModel)
                .To(vm => vm.PaymentBreakdown);

            // Each error label takes its text from a message property and its visibility from the
            // same property converted through StringEmptyConverter, so both follow one value in
            // the view model.
            set.Bind(_principalAdditionalErrorLabel)
                .For(l => l.Text)
                .To(vm => vm.AdditionalPrincipalAmountErrorMessage);

            set.Bind(_principalAdditionalErrorLabel)
                .For(v => v.Visible())
                .To(vm => vm.AdditionalPrincipalAmountErrorMessage)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_principalOnlyErrorLabel)
                .For(l => l.Text)
                .To(vm => vm.PrincipalAmountErrorMessage);

            set.Bind(_principalOnlyErrorLabel)
                .For(v => v.Visible())
                .To(vm => vm.PrincipalAmountErrorMessage)
                .WithConversion(new StringEmptyConverter());

            // Bound to the same flag as _additionalPrincipalPaymentField below, so the two show
            // and hide together.
            set.Bind(_principalComboPaymentView)
                .For(v => v.Visible())
                .To(vm => vm.ShowPrincipalAdditionalPayments);

            set.Bind(_principalAdditionalErrorLabel)
                .For(v => v.Visible())
                .To(vm => vm.AdditionalPrincipalAmountErrorMessage)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_additionalPrincipalPaymentField)
                .For(v => v.Visible())
                .To(vm => vm.ShowPrincipalAdditionalPayments);

            set.Bind(_additionalPrincipalPaymentField)
                .For(v => v.ViewModel)
                .To(vm => vm.PrincipalAdditionalAmount);

            set.Bind(_selectAmountLabel)
                .For(v => v.Text)
                .To(vm => vm.SelectAmountLabelText);

            set.Bind(_DCLADisclaimerLabel)
                .For(v => v.Text)
                .To(vm => vm.DCLADisclaimerText);

            set.Bind(_confirmAmountButton)
                .For(tv => tv.Title)
                .To(vm => vm.PaymentAmountConfirmLabelText);

            // ConfirmClickCommand is the only command reached through a binding; the row commands
            // run from the event handlers.
            set.Bind(_confirmAmountButton)
                .For(c => c.BindClick())
                .To(vm => vm.ConfirmClickCommand);

            set.Bind(_DCLADisclaimerLabel)
                .For(v => v.Visible())
                .To(vm => vm.DCLADisclaimerText)
                .WithConversion(new StringEmptyConverter());

            // The view model both toggles the container and sets its margins; ContainerMargins is
            // bound by its string name.
            set.Bind(_dividerContainerView)
                .For(v => v.Visible())
                .To(vm => vm.ShowPrincipalPayments);

            set.Bind(_dividerContainerView)
                .For("ContainerMargins")
                .To(vm => vm.DividerMargins);

            // The converter is resolved from the MvvmCross IoC container when the bindings are
            // built, so IsNightModeToAnnotatedTextColorConverter must be registered before this
            // screen is created.
            set.Bind(_DCLADisclaimerLabel)
                .For(v => v.LinkTextAttributes)
                .To(vm => vm.IsNightMode)
                .WithConversion(
                    Mvx.IoCProvider.Resolve<IsNightModeToAnnotatedTextColorConverter>()
                );

            SetBindingsForOtherAmountRadio(set);

            set.Apply();

            // The handlers are attached after the bindings are applied; tapping a row then runs
            // its command without a parameter.
            _pastDueRadio.ViewSelectedEvent += PastDueRadio_ViewSelectedEvent;
            _totalDueRadio.ViewSelectedEvent += TotalDueRadio_ViewSelectedEvent;
            _monthlyDueRadio.ViewSelectedEvent += MonthlyDueRadio_ViewSelectedEvent;
            _otherAmountRadio.ViewSelectedEvent += OtherAmountRadio_ViewSelectedEvent;
            _principalOnlyAmountRadio.ViewSelectedEvent += PrincipalOnlyAmountRadioViewSelectedEvent;
        }

        private void SetBindingsForAdditionalPrincipalAmountRadio(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<AmountToPayViewController, AmountToPayViewModel> set)
        {
        }

        /// <summary>
        /// The other amount is typed into the row's entry.
        /// </summary>
        private void SetBindingsForOtherAmountRadio(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<AmountToPayViewController, AmountToPayViewModel> set)
        {
            // Typing writes the editor text into ValidatableToPayWithCents.Value, and changes to
            // that value update the editor.
            set.Bind(_otherAmountRadio.Editor)
                .For(v => v.Text)
                .To(vm => vm.ValidatableToPayWithCents.Value)
                .TwoWay();
        }

        private void SetBindingsForPrincipalAmountRadio(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<AmountToPayViewController, AmountToPayViewModel> set)
        {
        }

        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
        }

        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
        }

        #region event handlers

        /// <summary>
        /// The handlers ignore sender and arguments and call Execute on a view model command, so
        /// ViewModel must be set by the time a row is selected.
        /// </summary>
        private void PastDueRadio_ViewSelectedEvent(object sender, EventArgs e)
        {
            ViewModel.PastDueOptionSelectedCommand.Execute();
        }

        private void TotalDueRadio_ViewSelectedEvent(object sender, EventArgs e)
        {
            ViewModel.TotalDueOptionSelectedCommand.Execute();
        }
        private void MonthlyDueRadio_ViewSelectedEvent(object sender, EventArgs e)
        {
            ViewModel.MonthlyDueOptionSelectedCommand.Execute();
        }

        /// <summary>
        /// The typed amount reaches the view model through the two-way editor binding; this handler
        /// only runs OtherOptionSelectedCommand.
        /// </summary>
        private void OtherAmountRadio_ViewSelectedEvent(object sender, EventArgs e)
        {
            ViewModel.OtherOptionSelectedCommand.Execute();
        }

        private void PrincipalOnlyAmountRadioViewSelectedEvent(object sender, EventArgs e)
        {
            ViewModel.PrincipalOptionSelectedCommand.Execute();
        }
        #endregion
    }
}
