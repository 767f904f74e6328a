using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Bindings.Base;
using PrisaLix.Mobile.iOS.Layout;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Views.Base;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Lets the user pick one of four account types for payments; the chosen type is pushed to the
    /// view model.
    /// </summary>
    public sealed class AccountTypeViewController : PushedNavigationViewController<AccountTypeViewModel>
    {
        private UIStackView _contentStackView;
        private Custom.PaddedLabel _accountInformationLabel;
        private PaymentMethodType? _selectedType;
        private Custom.ChoiceItemView _checkingCard;
        private Custom.ChoiceItemView _savingsCard;
        private Custom.ChoiceItemView _moneyMarketCard;
        private Custom.ChoiceItemView _debitCard;

        protected sealed override bool ScreenDisplaysLiveChatIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => false;
        }

        protected sealed override bool UseScrollViewForEntireView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        /// <summary>
        /// Write-only; each change is forwarded to the view model, and setting the same value again
        /// does nothing.
        /// </summary>
        public PaymentMethodType? SelectedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Avoids rewriting the view model when the value is unchanged, including repeated
                // nulls.
                if (value != _selectedType)
                {
                    _selectedType = value;
                    ViewModel.PaymentMethodType = _selectedType;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            _accountInformationLabel = new Custom.PaddedLabel
            {
                Text = ViewModel.AccountTypePrompt,
            };

            _contentStackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
            };
            _contentStackView.AddArrangedSubview(_accountInformationLabel);

            // Each choice card holds the view model and its own PaymentMethodType so a tap can
            // report which type was chosen.
            _checkingCard = new Custom.ChoiceItemView
            {
                ViewModelForChoice = ViewModel,
                ChoicePrompt = ViewModel.PromptForCheckingCardText,
                SelectionType = PaymentMethodType.CHECKING_ACCOUNT,
            };
            _contentStackView.AddArrangedSubview(_checkingCard);

            _savingsCard = new Custom.ChoiceItemView
            {
                ViewModelForChoice = ViewModel,
                ChoicePrompt = ViewModel.PromptForSavingsCardText,
                SelectionType = PaymentMethodType.SAVINGS_ACCOUNT,
            };
            _contentStackView.AddArrangedSubview(_savingsCard);

            _moneyMarketCard = new Custom.ChoiceItemView
            {
                ViewModelForChoice = ViewModel,
                ChoicePrompt = ViewModel.PromptForMoneyMarketCardText,
                SelectionType = PaymentMethodType.MONEY_MARKET_ACCOUNT,
            };
            _contentStackView.AddArrangedSubview(_moneyMarketCard);

            _debitCard = new Custom.ChoiceItemView
            {
                ViewModelForChoice = ViewModel,
                ChoicePrompt = ViewModel.PromptForDebitCardText,
                SelectionType = PaymentMethodType.DEBIT_CARD,
            };
            _contentStackView.AddArrangedSubview(_debitCard);

            // The stack view is the only direct subview; its edges are pinned in
            // CreateConstraints.
            AddSubview(_contentStackView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // A 24 point inset on every side; the bottom pin lets the scroll container size itself
            // to the stack.
            _contentStackView.TopAnchor.ConstraintEqualTo(ViewScrollContainerInside.TopAnchor, 24).Active = true;
            _contentStackView.LeftAnchor.ConstraintEqualTo(ViewScrollContainerInside.LeftAnchor, 24).Active = true;
            _contentStackView.RightAnchor.ConstraintEqualTo(ViewScrollContainerInside.RightAnchor, -24).Active = true;
            _contentStackView.BottomAnchor.ConstraintEqualTo(ViewScrollContainerInside.BottomAnchor, -24).Active = true;
        }

        /// <summary>
        /// Exactly one card ends up selected for a known type; a null or unlisted value clears all
        /// four.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateSelected(PaymentMethodType? value)
        {
            // Sets the stored and view model selection before the card visuals are refreshed.
            SelectedType = value;
            _checkingCard.ButtonWithImage.Selected = value == PaymentMethodType.CHECKING_ACCOUNT;
            // Card styling follows the button's selected flag, so the flag must be set first.
            _checkingCard.UpdateChoiceCardStyles(_checkingCard.ButtonWithImage.Selected);
            _savingsCard.ButtonWithImage.Selected = value == PaymentMethodType.SAVINGS_ACCOUNT;
            _savingsCard.UpdateChoiceCardStyles(_savingsCard.ButtonWithImage.Selected);
            _moneyMarketCard.ButtonWithImage.Selected = value == PaymentMethodType.MONEY_MARKET_ACCOUNT;
            _moneyMarketCard.UpdateChoiceCardStyles(_moneyMarketCard.ButtonWithImage.Selected);
            _debitCard.ButtonWithImage.Selected = value == PaymentMethodType.DEBIT_CARD;
            _debitCard.UpdateChoiceCardStyles(_debitCard.ButtonWithImage.Selected);
        }
    }
}
