/*
 * A base for the screen that confirms a finished payment. It lays out one vertical stack holding
 * the make logo, a bordered confirmation message with a success image, the account details, a
 * statement, a disclaimer, the paperless section, and a row with the return button and a logo.
 * CreateView builds every view through the Draw methods, CreateBindings ties them to the view
 * model through one binding set that subclasses can extend with the CreateBindings(set) hook, and
 * CreateConstraints pins them. All three steps share the view fields, so the Draw methods must
 * have filled those fields before any binding or constraint reads them. Most Draw methods first
 * take their field's old view out of its superview, so calling one again replaces that view.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    /// <summary>
    /// Presented as the root inside a navigation controller, so the NavigationItem whose Title
    /// BindMake binds belongs to a navigation bar.
    /// </summary>
    [MvxRootPresentation(WrapInNavigationController = true)]
    public abstract class BaseConfirmPaymentViewController<TConfirmPaymentViewModel> : BaseViewController<TConfirmPaymentViewModel>
                                                                    where TConfirmPaymentViewModel : BaseConfirmPaymentViewModel
    {
        //scroll view content
        protected StackView _mainContentStack;
        protected StackView _topDetailsStack;
        /// <summary>
        /// Created by DrawTopContent, or replaced by DrawMake; BindMake then controls whether it is
        /// shown and which image it has.
        /// </summary>
        protected UIImageView _makeLogo;
        /// <summary>
        /// Holds the bordered background and the success image; the parameterless DrawConfirmation
        /// builds it from the views that the other DrawConfirmation overload creates.
        /// </summary>
        protected StackView _confirmationStack;
        protected BorderedView _confirmationBackgroundView;
        protected UILabel _confirmationLabel;
        protected UILabel _confirmationMessageLabel;
        protected UIImageView _confirmationImage;
        protected AccountInfoDetailsView _accountInfoView;
        protected PaddedLabel _statement;
        protected PaddedLabel _disclaimer;
        protected StackView _buttonsStack;
        /// <summary>
        /// Built by DrawButtons (or DrawReturn); BindReturn sets its title and wires its tap to
        /// GoToDashboardCommand.
        /// </summary>
        protected PaddedButton _returnButton;
        /// <summary>
        /// DrawSpeedPay creates this logo, and DrawButtons then creates it again, so the instance
        /// inside _buttonsStack is the one from DrawButtons.
        /// </summary>
        protected UIImageView _speedPayLogo;
        /// <summary>
        /// Filled by DrawPaperless; BindPaperless binds its anchor and value labels.
        /// </summary>
        protected PaperlessView _paperlessView;

        /// <summary>
        /// A hook that runs first in CreateBindings, before the built-in bindings, with the same
        /// set. Anything a subclass adds here is applied together with the rest by the single
        /// set.Apply call. It is empty by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set)
        {
        }

        /// <summary>
        /// Sealed, so subclasses change the content only through the virtual Draw methods and the
        /// binding hook, not by replacing this sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            base.CreateView();

            DrawContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawContent()
        {
            // The order matters. DrawConfirmation with identifiers must run before the
            // parameterless overload, because the parameterless one stacks the label, message
            // label and image that the first one creates; swapped, the stacks would get null
            // entries.
            DrawTopContent();
            DrawConfirmation(LocalizationIds.ConfirmPaymentTemplate.PaymentConfirmationTitle, LocalizationIds.ConfirmPaymentTemplate.PaymentConfirmationMessage);
            DrawConfirmation();
            DrawAccountInfo();
            DrawStatement(AccessibilityIdentifiers.ConfirmPaymentTemplate.Statement);
            DrawDisclaimer(AccessibilityIdentifiers.ConfirmPaymentTemplate.Disclaimer);
            DrawPaperless();
            // The logo made here is replaced by the one DrawButtons creates next.
            DrawSpeedPay();
            DrawButtons();

            // The sections, top to bottom.
            _mainContentStack = new StackView
            {
                Views = new UIView[] { _topDetailsStack, _confirmationStack, _accountInfoView, _statement, _disclaimer, _paperlessView, _buttonsStack },
                Axis = UILayoutConstraintAxis.Vertical
            };
            // Only the outer stack is added to the view; the nested stacks arrive through its
            // Views, and its position comes later from CreateConstraints.
            View.AddSubview(_mainContentStack);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            // A single set gathers every binding, so nothing is bound until set.Apply at the end
            // of this method.
            var set = this.CreateBindingSet<IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel>();

            CreateBindings(set);
            BindMake(set);
            // The amount and date arguments are formatted once, here, and then passed along as
            // fixed values, so later changes to Amount or PaymentDate do not reach these two
            // labels. For example, an Amount of 125.5 under the en-US culture becomes "$125.50"
            // through the "C" format. ViewModel must already be set when this runs.
            BindConfirmation(set, LocalizationIds.ConfirmPaymentTemplate.PaymentConfirmationTitle, LocalizationIds.ConfirmPaymentTemplate.PaymentConfirmationMessage, ViewModel.Amount.ToString("C"), ViewModel.PaymentDate.ToString(DMConstants.DateFormats.MMmDDmYYYY));
            BindStatement(set, LocalizationIds.ConfirmPaymentTemplate.Statement);
            BindAccountInfo(set);
            BindDisclaimer(set);
            BindPaperless(set);
            BindReturn(set, LocalizationIds.Global.ReturnButtonTitle);

            // Applying the set activates all the bindings above, including any the hook added.
            set.Apply();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();

            // The stack is inset by GenericSpacing on the left and top and is two spacings
            // narrower than the view. For example, with a width of 375 and a spacing of 16 it is
            // 343 wide. Its height is the view height minus the bottom safe-area inset and one
            // spacing, read when this runs.
            View.AddConstraints(_mainContentStack.AtLeftOf(View, ViewConstants.GenericSpacing),
                    _mainContentStack.AtTopOf(View, ViewConstants.GenericSpacing),
                    _mainContentStack.WithSameWidthAs(View, -(ViewConstants.GenericSpacing * 2)),
                    _mainContentStack.WithSameHeightAs(View, -View.SafeAreaInsets.Bottom - ViewConstants.GenericSpacing),

                    _confirmationLabel.WithSameWidthAs(_confirmationStack),
                    _confirmationMessageLabel.WithSameWidthAs(_confirmationStack),
                    _confirmationImage.None(),
                    _confirmationImage.Height().EqualTo().WidthOf(_confirmationImage),
                    _confirmationImage.WithRelativeWidth(_confirmationStack, FroyoConstants.RelativeWidthConfirmationImage),

                    _returnButton.AtLeftOf(_buttonsStack, ViewConstants.GenericSpacing / 2),
                    _speedPayLogo.AtRightOf(_buttonsStack, ViewConstants.GenericSpacing / 2)
                 );

            // For each arranged view, the constraints the stack records for that view are looked
            // up by view and added to View; this only works after CreateView has filled the
            // stacks.
            foreach (var view in _topDetailsStack.Views)
                View.AddConstraints(_topDetailsStack.ConstraintDictionary()[view].None());

            foreach (var view in _confirmationStack.Views)
                View.AddConstraints(_confirmationStack.ConstraintDictionary()[view].None());

            foreach (var view in _buttonsStack.Views)
                View.AddConstraints(_buttonsStack.ConstraintDictionary()[view].None());
        }

        /// <summary>
        /// Sealed as true, so the whole confirmation screen sits in the base's scroll view whatever
        /// a subclass wants.
        /// </summary>
        protected sealed override bool UseScrollViewForEntireView => true;

        protected sealed override bool ScreenDisplaysLiveChatIcon => false;

        /// <summary>
        /// Makes the logo without the accessibility identifier that DrawMake gives it, and, unlike
        /// most Draw methods, does not remove an earlier logo first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawTopContent()
        {
            //From L-R
            _makeLogo = new UIImageView().WithImage("logo/gm_logo");
            // Starts the logo with a height of 60 and no width, leaving the width to the stack's
            // layout.
            _makeLogo.Frame = new CGRect(0, 0, 0, 60);

            _topDetailsStack = new StackView
            {
                Views = new UIView[] { _makeLogo },
                Axis = UILayoutConstraintAxis.Horizontal
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawConfirmation()
        {
            // Built from whatever _confirmationLabel and _confirmationMessageLabel hold at this
            // moment, which is why the identifier overload must have run first.
            var confirmationAndMessageStack = new StackView
            {
                Views = new UIView[] { _confirmationLabel, _confirmationMessageLabel, },
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Center,
            };

            // Removing the previous background first means a second call replaces it instead of
            // leaving the old one in place.
            _confirmationBackgroundView?.RemoveFromSuperview();

            //bordered background to set the image
            _confirmationBackgroundView = new BorderedView
            {
                Views = new UIView[] { confirmationAndMessageStack, },
                BorderColor = ColorConstants.Borders.BorderGray,
                BorderWidth = 2.0f,
                Radius = ViewConstants.GenericSpacing / 2,
                BackgroundColor = UIColor.White
            };

            _confirmationStack?.RemoveFromSuperview();

            // EqualCentering spreads the bordered message and the success image so that their
            // centres are evenly spaced along the vertical axis.
            _confirmationStack = new StackView
            {
                Views = new UIView[] { _confirmationBackgroundView, _confirmationImage },
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Center,
                Distribution = UIStackViewDistribution.EqualCentering
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DrawButtons()
        {
            // Creates both the return button and the logo itself, replacing any that DrawReturn or
            // DrawSpeedPay made earlier.
            _returnButton?.RemoveFromSuperview();

            _returnButton = new PaddedButton
            {
                CornerRadius = ViewConstants.GenericSpacing / 2,
                DefaultBackgroundColor = ColorConstants.Backgrounds.SecondaryButtonBackground,
                SelectedBackgroundColor = ColorConstants.Backgrounds.MakePrimaryBlueSelected,
                TitleLabel = { TextColor = ColorConstants.Fonts.WhiteText },
                ContentEdgeInsets = ViewConstants.GenericEdgeInsets,
                AccessibilityIdentifier = AccessibilityIdentifiers.ConfirmPaymentTemplate.Return,
            };

            _speedPayLogo?.RemoveFromSuperview();

            _speedPayLogo = new UIImageView
            {
                Image = UIImage.FromBundle("logo/speedpay_logo"),
                AccessibilityIdentifier = AccessibilityIdentifiers.ConfirmPaymentTemplate.SpeedPayLogo,
            };
            // Starts the logo with a height of 30 and no width, leaving the width to the row's
            // layout.
            _speedPayLogo.Frame = new CGRect(0, 0, 0, 30);

            // The return button sits on the left and the logo on the right; CreateConstraints
            // insets each by half a spacing from the row's edges.
            _buttonsStack = new StackView
            {
                Views = new UIView[] { _returnButton, _speedPayLogo },
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Center,
                Distribution = UIStackViewDistribution.EqualCentering
            };
        }

        /// <summary>
        /// Not called anywhere in this class; it replaces the top logo with one that carries the
        /// Make accessibility identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawMake()
        {
            _makeLogo?.RemoveFromSuperview();

            _makeLogo = new UIImageView().WithImage("logo/gm_logo");
            _makeLogo.AccessibilityIdentifier = AccessibilityIdentifiers.ConfirmPaymentTemplate.Make;
        }

        /// <summary>
        /// The two parameters become the accessibility identifiers of the label and the image, in
        /// that order; DrawContent passes localization IDs here. The message label gets no
        /// identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawConfirmation(string accessibilityID, string messageAccessibilityID)
        {
            _confirmationLabel?.RemoveFromSuperview();

            // Lines set to 0 with word wrap lets the title take as many lines as its bound text
            // needs.
            _confirmationLabel = new UILabel
            {
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                TextColor = ColorConstants.Fonts.DarkBlueText,
                TextAlignment = UITextAlignment.Center,
                Font = UIFontHelper.Bold(FroyoConstants.ConfirmPaymentHeaderFontSize),
                AccessibilityIdentifier = accessibilityID,
                AdjustsFontSizeToFitWidth = true
            };

            _confirmationMessageLabel?.RemoveFromSuperview();

            _confirmationMessageLabel = new UILabel
            {
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                TextColor = ColorConstants.Fonts.DarkBlueText,
                TextAlignment = UITextAlignment.Center,
                Font = UIFontHelper.Bold(FroyoConstants.ConfirmPaymentInfoSpacing)
            };

            _confirmationImage?.RemoveFromSuperview();

            _confirmationImage = new UIImageView
            {
                Image = UIImage.FromBundle("icons/success"),
                ContentMode = UIViewContentMode.ScaleAspectFit,
                AccessibilityIdentifier = messageAccessibilityID,
            };
        }

        /// <summary>
        /// Text stays empty until BindStatement sets FirstText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawStatement(string accessibilityID)
        {
            _statement?.RemoveFromSuperview();

            _statement = new PaddedLabel
            {
                BackgroundColor = ColorConstants.Backgrounds.LightGoldBackground,
                FirstTextColor = ColorConstants.Fonts.DarkBlueText,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                Font = UIFontHelper.Bold(),
                ContentEdgeInsets = ViewConstants.GenericEdgeInsetsHalf,
                AccessibilityIdentifier = accessibilityID
            };
        }

        /// <summary>
        /// BindAccountInfo fills the account number, name, amount and date of this view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawAccountInfo()
        {
            _accountInfoView?.RemoveFromSuperview();

            _accountInfoView = new AccountInfoDetailsView
            {
                AccessibilityIdentifier = AccessibilityIdentifiers.ConfirmPaymentTemplate.AccountDetails
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawDisclaimer(string accessibilityID)
        {
            _disclaimer?.RemoveFromSuperview();

            _disclaimer = new PaddedLabel
            {
                BackgroundColor = ColorConstants.Backgrounds.LightGoldBackground,
                FirstTextColor = ColorConstants.Fonts.DarkBlueText,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                Font = UIFontHelper.Bold(FroyoConstants.ConfirmPaymentDateSpacing),
                ContentEdgeInsets = ViewConstants.GenericEdgeInsetsHalf,
                AccessibilityIdentifier = accessibilityID
            };
        }

        /// <summary>
        /// Builds the same button that DrawButtons builds, but without putting it into a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawReturn()
        {
            _returnButton?.RemoveFromSuperview();

            _returnButton = new PaddedButton
            {
                CornerRadius = ViewConstants.GenericSpacing / 2,
                DefaultBackgroundColor = ColorConstants.Backgrounds.SecondaryButtonBackground,
                SelectedBackgroundColor = ColorConstants.Backgrounds.MakePrimaryBlueSelected,
                TitleLabel = { TextColor = ColorConstants.Fonts.WhiteText },
                ContentEdgeInsets = ViewConstants.GenericEdgeInsets,
                AccessibilityIdentifier = AccessibilityIdentifiers.ConfirmPaymentTemplate.Return,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawPaperless()
        {
            _paperlessView?.RemoveFromSuperview();

            _paperlessView = new PaperlessView();
        }

        /// <summary>
        /// Creates the logo on its own; a later DrawButtons call replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawSpeedPay()
        {
            _speedPayLogo?.RemoveFromSuperview();

            _speedPayLogo = new UIImageView
            {
                Image = UIImage.FromBundle("logo/speedpay_logo"),
                AccessibilityIdentifier = AccessibilityIdentifiers.ConfirmPaymentTemplate.SpeedPayLogo,
            };
            _speedPayLogo.Frame = new CGRect(0, 0, 0, 30);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindMake(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set)
        {
            // Hidden is the inverse of ShouldShowMakeLogo. For example, when ShouldShowMakeLogo is
            // true, Hidden is false and the logo shows.
            set.Bind(_makeLogo).For(i => i.Hidden).To(vm => vm.ShouldShowMakeLogo).InvertBoolean();

            // The image bound here replaces the fixed image set in DrawTopContent, and it changes
            // whenever SelectedMake.BrandLogo changes.
            set.Bind(_makeLogo).For(p => p.Image).To(vm => vm.SelectedMake.BrandLogo).WithConversion("ImageFilePathToBundle", 1f);

            set.Bind(this).For(v => v.NavigationItem.Title).To(vm => vm.Title);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindConfirmation(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set, string localizationId, string messageLocalizationId, params object[] args)
        {
            // Both labels follow the same value, SelectedPaymentOption, but use different
            // localization IDs. Each is given the same extra arguments as the first, which are the
            // formatted amount and date from CreateBindings.
            set.Bind(_confirmationLabel).For(v => v.Text).To(vm => vm.SelectedPaymentOption).WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, localizationId, args);

            set.Bind(_confirmationMessageLabel).For(v => v.Text).To(vm => vm.SelectedPaymentOption).WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, messageLocalizationId, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindStatement(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set, string localizationId)
        {
            // The statement text comes from the localization of localizationId, converted with the
            // selected make's VehicleMake.
            set.Bind(_statement).For(a => a.FirstText).To(vm => vm.SelectedMake.VehicleMake).WithConversion(LocalizationConstants.Conversion.LocalizedString, localizationId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindAccountInfo(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set)
        {
            set.Bind(_accountInfoView).For(v => v.AccountNumber).To(vm => vm.PaymentAccount.AccountNumberString);
            set.Bind(_accountInfoView).For(v => v.NameOnAccount).To(vm => vm.PaymentAccount.NameOnAccount);
            // This line names its converter with a string literal, while the others use
            // LocalizationConstants; both go through the same WithConversion call.
            set.Bind(_accountInfoView).For(v => v.FirstDetail.Text).To(vm => vm.Amount).WithConversion("StringValueToLocalizedString", LocalizationIds.ConfirmPaymentTemplate.ConfirmationAmount);
            // The accessibility identifiers of both detail rows come from the view model, so they
            // can change with it.
            set.Bind(_accountInfoView).For(v => v.FirstDetail.AccessibilityIdentifier).To(vm => vm.PaymentAccessibilityID);
            set.Bind(_accountInfoView).For(v => v.SecondDetail.Text).To(vm => vm.PaymentDate).WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, LocalizationIds.ConfirmPaymentTemplate.ConfirmationDate);
            set.Bind(_accountInfoView).For(v => v.SecondDetail.AccessibilityIdentifier).To(vm => vm.PaymentDateAccessibilityID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindDisclaimer(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set)
        {
            // The disclaimer follows SelectedPaymentOption, like the confirmation labels, but with
            // the DisclaimerText ID and no extra arguments.
            set.Bind(_disclaimer).For(v => v.FirstText).To(vm => vm.SelectedPaymentOption)
                .WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, LocalizationIds.ConfirmPaymentTemplate.DisclaimerText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindReturn(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set, string localizationId)
        {
            // The button's title comes from PaymentReturnText and the localization ID, and the
            // button's tap runs GoToDashboardCommand.
            set.Bind(_returnButton.TitleLabel).For(v => v.Text).To(vm => vm.PaymentReturnText).WithConversion(LocalizationConstants.Conversion.LocalizedString, localizationId);
            set.Bind(_returnButton).For(v => v.BindTap()).To(vm => vm.GoToDashboardCommand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BindPaperless(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<TConfirmPaymentViewModel>, TConfirmPaymentViewModel> set)
        {
            // Each paperless pair binds an anchor label, whose text runs through the named
            // converters and a localization ID, and a value label, which shows the raw value. The
            // pairs are email, login (the account number) and password.
            set.Bind(_paperlessView.EmailAnchor).For(v => v.Text).To(vm => vm.PaymentAccount.MamEmailAddress).WithConversion(LocalizationConstants.Conversion.AddColonSeperator).WithConversion(LocalizationConstants.Conversion.CapitalizeString).WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, LocalizationIds.ConfirmPaymentTemplate.PaperlessEmailAnchor);
            set.Bind(_paperlessView.EmailText).For(v => v.FirstText).To(vm => vm.PaymentAccount.MamEmailAddress);

            set.Bind(_paperlessView.LoginAnchor).For(v => v.Text).To(vm => vm.PaymentAccount.AccountNumberString).WithConversion(LocalizationConstants.Conversion.AddColonSeperator).WithConversion(LocalizationConstants.Conversion.CapitalizeString).WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, LocalizationIds.ConfirmPaymentTemplate.PaperlessLoginAnchor);
            set.Bind(_paperlessView.LoginText).For(v => v.FirstText).To(vm => vm.PaymentAccount.AccountNumberString);

            set.Bind(_paperlessView.PasswordAnchor).For(v => v.Text).To(vm => vm.ElectronicPasswordText).WithConversion(LocalizationConstants.Conversion.AddColonSeperator).WithConversion(LocalizationConstants.Conversion.CapitalizeString).WithConversion(LocalizationConstants.Conversion.StringValueToLocalizedString, LocalizationIds.ConfirmPaymentTemplate.PaperlessPasswordAnchor);
            set.Bind(_paperlessView.PasswordText).For(v => v.FirstText).To(vm => vm.ElectronicPasswordText);
        }
    }
}
