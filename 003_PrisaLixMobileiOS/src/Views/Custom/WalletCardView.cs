/*
 * A selectable payment-method card with four stacked text labels on the left and a selection icon
 * on the right, inside a white, shadowed horizontal StackView 75 points tall. Assigning ViewModel
 * makes the wallet the DataContext and binds the label texts, two label visibilities and the icon
 * to it. IsSelected shows or hides the icon and plays a success haptic whenever it is set to true.
 */
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using PureLayout.Net;
using UIKit;
using Foundation;
using CoreGraphics;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class WalletCardView : MvxView
    {
        /// <summary>
        /// Resolved from the MvvmCross IoC container in CreateView, so IHapticEngine must be
        /// registered before a card is created, or Resolve fails.
        /// </summary>
        private IHapticEngine _hapticEngine;
        private StackView _mainStackView;
        private UIImageView _selectedIcon;
        private PaddedLabel _topHeader;
        private PaddedLabel _bottomValue;
        private PaddedLabel _subTextTop;
        private PaddedLabel _subTextBottom;
        
        /// <summary>
        /// Set through IsSelected; Toggle changes the icon without touching this field.
        /// </summary>
        private bool _isSelected;

        public bool IsSelected
        {
            set
            {
                _isSelected = value;
                UpdateSelectedState();
            }
        }

        /// <summary>
        /// The assigned wallet becomes the view's binding context; each assignment calls
        /// CreateBindings.
        /// </summary>
        public Wallet ViewModel
        {
            // DataContext is set first so the bindings applied next have a source; each assignment
            // builds and applies one more binding set.
            set { DataContext = value; CreateBindings(); }
        }

        public WalletCardView()
        {
            CreateView();
            CreateConstraints();
        }

        public void CreateView()
        {
            _hapticEngine = Mvx.IoCProvider.Resolve<IHapticEngine>();
            _mainStackView = new StackView(UILayoutConstraintAxis.Horizontal);
            _mainStackView.Distribution = UIStackViewDistribution.Fill;
            _mainStackView.Alignment = UIStackViewAlignment.Top;
            _mainStackView.Layer.MasksToBounds = false;
            // The chained assignment sets 15-point margins on all four sides, replacing
            // StackView's default insets of 9 and 19.
            _mainStackView.TopPadding = _mainStackView.BottomPadding = _mainStackView.LeftPadding = _mainStackView.RightPadding = 15;

            _selectedIcon = new UIImageView();

            // The header and value labels start with LABEL_TEXT until bindings set their text.
            var strings = Core.Localization.Localization.Strings;

            _topHeader = new PaddedLabel
            {
                Lines = 1,
                Text = strings.LABEL_TEXT,
                AccessibilityIdentifier = strings.PAYMENT_METHOD_NAME_LABEL_TEXT_ACCESSIBILITY_ID
            };

            _bottomValue = new PaddedLabel
            {
                Lines = 1,
                Text = strings.LABEL_TEXT,
                Font = PrisaLixFonts.GetHAndFFamilyForDevice().t15Semibold,
                AccessibilityIdentifier = strings.PAYMENT_METHOD_ACCOUNT_NUMBER_LABEL_TEXT_ACCESSIBILITY_ID
            };

            _subTextTop = new PaddedLabel
            {
                Lines = 1,
                Font = PrisaLixFonts.GetHAndFFamilyForDevice().t13,
                AccessibilityIdentifier = strings.PAYMENT_METHOD_EXPIRATION_LABEL_TEXT_ACCESSIBILITY_ID
            };

            _subTextBottom = new PaddedLabel
            {
                Lines = 1,
                Font = PrisaLixFonts.GetHAndFFamilyForDevice().t13,
                AccessibilityIdentifier = strings.PAYMENT_METHOD_STANDARD_STRING
            };

            // StackView wraps each label in a holder whose height is fixed at the label's frame
            // height when it is added.
            var arrangedTextStack = new StackView();
            arrangedTextStack.AddArrangedSubview(_topHeader);
            arrangedTextStack.AddArrangedSubview(_bottomValue);
            arrangedTextStack.AddArrangedSubview(_subTextTop);
            arrangedTextStack.AddArrangedSubview(_subTextBottom);
            // FillProportionally shares the stack's height according to each holder's size.
            arrangedTextStack.Distribution = UIStackViewDistribution.FillProportionally;

            var rightSideStack = new UIStackView();
            rightSideStack.Distribution = UIStackViewDistribution.FillEqually;
            rightSideStack.Alignment = UIStackViewAlignment.Center;
            rightSideStack.Axis = UILayoutConstraintAxis.Horizontal;
            rightSideStack.AddArrangedSubview(_selectedIcon);
            // The icon gets 15 points of margin on the left and 5 on the right.
            rightSideStack.SetLayoutMargins(new UIEdgeInsets(0, 15, 0, 5));

            _mainStackView.AddArrangedSubview(arrangedTextStack);
            _mainStackView.AddArrangedSubview(rightSideStack);
            _mainStackView.SetBackgroundThemeWhiteWithShadow();

            AddSubview(_mainStackView);
        }

        public void CreateConstraints()
        {
            _mainStackView.AutoPinEdgesToSuperviewEdges();
            // Fixes the card's height at 75 points.
            _mainStackView.AutoSetDimensions(new CGSize(2000, 75));
        }

        public void CreateBindings()
        {
            var set = this.CreateBindingSet<WalletCardView, Wallet>();
            // No For is given, so each label is bound through its default MvvmCross target
            // property.
            set.Bind(_topHeader).To(wallet => wallet.WalletTopLabel);
            set.Bind(_bottomValue).To(wallet => wallet.WalletBottomValue);
            set.Bind(_subTextTop).To(wallet => wallet.WalletSubTextTop);
            set.Bind(_subTextBottom).To(wallet => wallet.WalletSubTextBottom);
            // SubTextTopHidden and SubTextBottomHidden drive Hidden directly, with no converter.
            set.Bind(_subTextTop).For(v => v.Hidden).To(wallet => wallet.SubTextTopHidden);
            set.Bind(_subTextBottom).For(v => v.Hidden).To(wallet => wallet.SubTextBottomHidden);
            // The icon is bound to ImageUrl through the image view's default target property.
            set.Bind(_selectedIcon).To(wallet => wallet.ImageUrl);
            set.Apply();
        }

        private void UpdateSelectedState()
        {
            // The haptic plays on every assignment of true, even when the card was already
            // selected.
            _selectedIcon.Hidden = !_isSelected;

            if (_isSelected)
            {
                _hapticEngine.SetNotification(HapticNotificationType.Success);
            }
        }

        private void Toggle()
        {
            // Flips the icon's visibility directly and leaves _isSelected as it was, so the field
            // can differ from what the icon shows.
            _selectedIcon.Hidden = !_selectedIcon.Hidden;

            if (_selectedIcon.Hidden == false)
            {
                _hapticEngine.SetNotification(HapticNotificationType.Success);
            }
        }
    }
}
