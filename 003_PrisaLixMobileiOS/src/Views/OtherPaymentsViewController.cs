/*
 * Shows a scrolling screen of other ways to pay: two explanatory labels, followed by eight
 * tappable entries for mail, phone, cash and credit card payment, each leading to its own view
 * model command. CreateView calls one builder per group and then AddViewsToContentStack, which
 * places every element in a single vertical stack. CreateConstraints pins that stack inside the
 * scroll container with 24-point margins. CreateBindings binds each entry's ClickCommand to its
 * command, the same one whose name the entry received when it was built.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using MvvmCross.Binding.BindingContext;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class OtherPaymentsViewController : PushedNavigationViewController<OtherPaymentsViewModel>
    {
        /// <summary>
        /// The hint and description labels are built in CreateExplanatoryView and sit at the top of
        /// the stack.
        /// </summary>
        private Custom.PaddedLabel _optionalPaymentHintLabel;
        private Custom.PaddedLabel _optionalPaymentDescriptionLabel;
        private Custom.PaddedLabel _mailLabel;
        private Custom.PaddedLabel _phoneFeeLabel;
        private Custom.PaddedLabel _cashFeeLabel;
        private Custom.PaddedLabel _creditCardFeeLabel;
        /// <summary>
        /// The eight entries come in pairs, with one builder method per pair, and the two entries
        /// of each pair share a text style.
        /// </summary>
        private Custom.ButtonWithImage _regularPaymentButton;
        private Custom.ButtonWithImage _overnightPaymentButton;
        private Custom.ButtonWithImage _automatedPhoneSystemButton;
        private Custom.ButtonWithImage _agentAssistedButton;
        private Custom.ButtonWithImage _westernUnionCashButton;
        private Custom.ButtonWithImage _moneyGramCashButton;
        private Custom.ButtonWithImage _westernUnionCreditCardButton;
        private Custom.ButtonWithImage _moneyGramCreditCardButton;

        //private view elements
        private UIStackView _optionalPaymentsStackView;

        /// <summary>
        /// The live chat icon is shown on this screen.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        /// <summary>
        /// The entire view scrolls, so the stack is constrained to ViewScrollContainerInside.
        /// </summary>
        protected sealed override bool UseScrollViewForEntireView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            // The base view is created before any element is added to it.
            base.CreateView();
            // The builders only assign fields. AddViewsToContentStack must run last because it
            // reads every field they set, and it would find them unset if it ran earlier.
            CreateExplanatoryView();
            CreateMailView();
            CreatePhoneView();
            CreateCashView();
            CreateCreditCardView();
            AddViewsToContentStack();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateExplanatoryView()
        {
            // The hint label is centered and starts out with the hint styles from the app theme.
            _optionalPaymentHintLabel = new Custom.PaddedLabel
            {
                Text = ViewModel.PaymentMethodsCaption,
                Alignment = UITextAlignment.Center,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHintTextStyles,
            };
            // With the accessibility toggle on, the hint label's styles are replaced by the
            // description styles with the accessibility type set to Label, so the hint takes on
            // the description's styling.
            if (FeatureToggles.UseDs23Accessibility)
            {
                TextStyleBuilder styles = IOSTheme.AppTheme.OtherPaymentsDescriptionTextStyles;
                // The accessibility type is set on the builder before ToTextStyle turns it into
                // the TextStyle given to the label.
                styles.AccessibilityType = PrisaLixAccessibilityTypes.Label;
                using (TextStyle accessibilityTextStyle = styles.ToTextStyle())
                {
                    _optionalPaymentHintLabel.TextStyles = accessibilityTextStyle;
                }
            }

            // The description label shows AlsoAcceptInfo centered, in the description styles.
            _optionalPaymentDescriptionLabel = new Custom.PaddedLabel
            {
                Text = ViewModel.AlsoAcceptInfo,
                Alignment = UITextAlignment.Center,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsDescriptionTextStyles,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateMailView()
        {
            // The mail entries use the mail text styles, while the six other entries use the
            // hyperlink styles. Every entry is pressable, has a right-hand icon aligned to the top
            // right, and names its command so it can bind against ViewModelForBinding.
            _regularPaymentButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.RegularPaymentText,
                HyperlinkText = ViewModel.RegularPaymentHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsMailTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToMailRegularPaymentCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };

            // The overnight entry runs GoToMailPaymentBalanceCommand, which is the command named
            // for it both here and in CreateBindings.
            _overnightPaymentButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.OvernightPaymentText,
                HyperlinkText = ViewModel.OvernightPaymentHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsMailTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToMailPaymentBalanceCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };
        }

        /// <summary>
        /// Each phone entry runs its own command: automated or agent assisted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreatePhoneView()
        {
            // The automated entry takes the AutomatedPhone texts; the agent entry below takes the
            // plain Phone texts.
            _automatedPhoneSystemButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.AutomatedPhoneText,
                HyperlinkText = ViewModel.AutomatedPhoneHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHyperlinkTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToPhoneAutomatedCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };

            _agentAssistedButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.PhoneText,
                HyperlinkText = ViewModel.PhoneHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHyperlinkTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToPhoneAgentAssistedCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCashView()
        {
            // Each cash entry pairs its provider's body text with its hyperlink text and command.
            _westernUnionCashButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.WesternUnionCashPaymentText,
                HyperlinkText = ViewModel.WesternUnionCashPaymentHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHyperlinkTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToCashWesternUnionCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };

            // Both cash entries use the hyperlink styles and the right-top icon alignment, like
            // the phone entries.
            _moneyGramCashButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.MoneyGramCashPaymentText,
                HyperlinkText = ViewModel.MoneyGramCashPaymentHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHyperlinkTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToCashMoneyGramCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCreditCardView()
        {
            // The credit card entries follow the same pattern as the cash ones and differ only in
            // texts and commands.
            _westernUnionCreditCardButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.WesternUnionCreditPaymentText,
                HyperlinkText = ViewModel.WesternUnionCreditPaymentHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHyperlinkTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToCreditCardWesternUnionCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };

            _moneyGramCreditCardButton = new Custom.ButtonWithImage
            {
                BodyText = ViewModel.MoneyGramCreditPaymentText,
                HyperlinkText = ViewModel.MoneyGramCreditPaymentHyperlinkText,
                TextStyles = IOSTheme.AppTheme.OtherPaymentsHyperlinkTextStyles,
                ViewModelForBinding = ViewModel,
                CommandForButton = nameof(OtherPaymentsViewModel.GoToCreditCardMoneyGramCommand),
                IconType = Custom.ViewIconType.Right,
                Alignment = IOSTheme.AppTheme.IconAlignment.RightTop,
                Pressable = true,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddViewsToContentStack()
        {
            // Stack order sets screen order, and it differs from creation order in one place: the
            // agent-assisted entry is placed above the automated phone entry.
            _optionalPaymentsStackView = new UIStackView()
            {
                Axis = UILayoutConstraintAxis.Vertical,
            };
            _optionalPaymentsStackView.AddArrangedSubview(_optionalPaymentHintLabel);
            _optionalPaymentsStackView.AddArrangedSubview(_optionalPaymentDescriptionLabel);
            _optionalPaymentsStackView.AddArrangedSubview(_regularPaymentButton);
            _optionalPaymentsStackView.AddArrangedSubview(_overnightPaymentButton);
            _optionalPaymentsStackView.AddArrangedSubview(_agentAssistedButton);
            _optionalPaymentsStackView.AddArrangedSubview(_automatedPhoneSystemButton);
            _optionalPaymentsStackView.AddArrangedSubview(_westernUnionCashButton);
            _optionalPaymentsStackView.AddArrangedSubview(_moneyGramCashButton);
            _optionalPaymentsStackView.AddArrangedSubview(_westernUnionCreditCardButton);
            _optionalPaymentsStackView.AddArrangedSubview(_moneyGramCreditCardButton);
            // Only the stack is added to the scroll content; every label and entry lives inside
            // it.
            AddSubview(_optionalPaymentsStackView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // The top and left constants are positive and the right and bottom ones negative, so
            // each edge sits 24 points inside the container. Pinning the bottom lets the content
            // height follow the stack.
            _optionalPaymentsStackView.TopAnchor.ConstraintEqualTo(ViewScrollContainerInside.TopAnchor, 24).Active = true;
            _optionalPaymentsStackView.LeftAnchor.ConstraintEqualTo(ViewScrollContainerInside.LeftAnchor, 24).Active = true;
            _optionalPaymentsStackView.RightAnchor.ConstraintEqualTo(ViewScrollContainerInside.RightAnchor, -24).Active = true;
            _optionalPaymentsStackView.BottomAnchor.ConstraintEqualTo(ViewScrollContainerInside.BottomAnchor, -24).Active = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            // Each ClickCommand binding targets the command whose name the entry already received
            // through CommandForButton, so the two must be changed together to stay in step.
            var set = this.CreateBindingSet<OtherPaymentsViewController, OtherPaymentsViewModel>();
            set.Bind(_regularPaymentButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToMailRegularPaymentCommand);
            set.Bind(_overnightPaymentButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToMailPaymentBalanceCommand);
            set.Bind(_automatedPhoneSystemButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToPhoneAutomatedCommand);
            // The agent-assisted binding is declared after the automated one, while the stack
            // shows it first; the order of bindings has no effect on layout.
            set.Bind(_agentAssistedButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToPhoneAgentAssistedCommand);
            set.Bind(_westernUnionCashButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToCashWesternUnionCommand);
            set.Bind(_moneyGramCashButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToCashMoneyGramCommand);
            set.Bind(_westernUnionCreditCardButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToCreditCardWesternUnionCommand);
            set.Bind(_moneyGramCreditCardButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.GoToCreditCardMoneyGramCommand);
            // Apply activates the eight bindings declared in the set.
            set.Apply();
        }
    }
}
