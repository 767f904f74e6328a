/*
 * Shows four account-type choice cards under a title on a scrolling screen and reports the tapped
 * type to the view model. CreateView fills a vertical stack with the title label and the cards,
 * and each card's tap runs AccountLinkSelectedCommand with that card's fixed PaymentMethodType.
 * CreateBindings reads the cards that CreateView made. It binds SelectedType to the view model and
 * hides the debit card when the view model asks. CreateConstraints pins the stack inside the
 * scroll container.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Views.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AccountTypeViewController : PushedNavigationViewController<AccountTypeViewModel>
    {
        private UIStackView _contentStackView;
        private Custom.PaddedLabel _accountInformationLabel;
        /// <summary>
        /// Last type seen by the SelectedType setter; null means no card is chosen.
        /// </summary>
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

        /// <summary>
        /// The whole screen scrolls, which is why the stack is pinned to ViewScrollContainerInside
        /// rather than to the view itself.
        /// </summary>
        protected sealed override bool UseScrollViewForEntireView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        /// <summary>
        /// Each change is forwarded to the view model, and setting the same value again
        /// does nothing.
        /// </summary>
        public PaymentMethodType? SelectedType
        {
            get => _selectedType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The nullable comparison treats null as its own value: null to CHECKING_ACCOUNT
                // writes through, CHECKING_ACCOUNT to CHECKING_ACCOUNT writes nothing, and
                // CHECKING_ACCOUNT to null writes null.
                if (value != _selectedType)
                {
                    _selectedType = value;
                    ViewModel.SelectedType = _selectedType;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            base.CreateView();
            _accountInformationLabel = new Custom.PaddedLabel
            {
                Text = ViewModel.Title,
            };

            _contentStackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
            };
            // Arranged subviews appear top to bottom in the order they are added: title, checking,
            // savings, money market, then debit.
            _contentStackView.AddArrangedSubview(_accountInformationLabel);

            // Each choice card's tap hands its own PaymentMethodType to the view model, which
            // reports the type chosen; each card shows its choice's name.
            _checkingCard = new Custom.ChoiceItemView(ViewModel.CheckingChoiceData)
            {
                NameLabel = { Text = ViewModel.CheckingChoiceData.Name },
                ClickCommand = new MvxCommand(() => ViewModel.AccountLinkSelectedCommand.Execute(PaymentMethodType.CHECKING_ACCOUNT)),
            };
            _contentStackView.AddArrangedSubview(_checkingCard);

            _savingsCard = new Custom.ChoiceItemView(ViewModel.SavingsChoiceData)
            {
                NameLabel = { Text = ViewModel.SavingsChoiceData.Name },
                ClickCommand = new MvxCommand(() => ViewModel.AccountLinkSelectedCommand.Execute(PaymentMethodType.SAVINGS_ACCOUNT)),
            };
            _contentStackView.AddArrangedSubview(_savingsCard);

            _moneyMarketCard = new Custom.ChoiceItemView(ViewModel.MoneyMarketChoiceData)
            {
                NameLabel = { Text = ViewModel.MoneyMarketChoiceData.Name },
                ClickCommand = new MvxCommand(() => ViewModel.AccountLinkSelectedCommand.Execute(PaymentMethodType.MONEY_MARKET_ACCOUNT)),
            };
            _contentStackView.AddArrangedSubview(_moneyMarketCard);

            _debitCard = new Custom.ChoiceItemView(ViewModel.DebitCardChoiceData)
            {
                NameLabel = { Text = ViewModel.DebitCardChoiceData.Name },
                ClickCommand = new MvxCommand(() => ViewModel.AccountLinkSelectedCommand.Execute(PaymentMethodType.DEBIT_CARD)),
            };
            _contentStackView.AddArrangedSubview(_debitCard);

            AddSubview(_contentStackView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<AccountTypeViewController, AccountTypeViewModel>();
            set.Bind(this).For(nameof(SelectedType)).To(vm => vm.SelectedType);
            // InverseBool flips ShowDebitChoice, so true shows the debit card and false hides it;
            // a hidden arranged subview takes no space in the stack.
            set.Bind(_debitCard).For(v => v.Hidden).To(vm => vm.ShowDebitChoice).WithConversion("InverseBool");
            set.Apply();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // All four edges are pinned with 24-point insets, so the stack's height sets the
            // scroll content height. The right and bottom constants are negative because they are
            // offsets from the container's edges, which moves those edges inward.
            _contentStackView.TopAnchor.ConstraintEqualTo(ViewScrollContainerInside.TopAnchor, 24).Active = true;
            _contentStackView.LeftAnchor.ConstraintEqualTo(ViewScrollContainerInside.LeftAnchor, 24).Active = true;
            _contentStackView.RightAnchor.ConstraintEqualTo(ViewScrollContainerInside.RightAnchor, -24).Active = true;
            _contentStackView.BottomAnchor.ConstraintEqualTo(ViewScrollContainerInside.BottomAnchor, -24).Active = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateSelected(PaymentMethodType? value)
        {
            // Setting the property first pushes the value to the view model only if it changed.
            // The four lines below then mark just the card whose type equals value, so null clears
            // every card and DEBIT_CARD selects only the debit card.
            SelectedType = value;
            _checkingCard.IsSelected = value == PaymentMethodType.CHECKING_ACCOUNT;
            _savingsCard.IsSelected = value == PaymentMethodType.SAVINGS_ACCOUNT;
            _moneyMarketCard.IsSelected = value == PaymentMethodType.MONEY_MARKET_ACCOUNT;
            _debitCard.IsSelected = value == PaymentMethodType.DEBIT_CARD;
        }
    }
}
