/*
 * Table cell for one Wallet payment method: a debit-authorisation notice stacked above a
 * WalletCardView, whose right-hand button serves as the edit control. Tapping that button raises
 * MainActionSelected with the cell's current Wallet; the ICellWithActions contract reports actions
 * to the owner this way. The button's Alpha also holds the slide state. SlideInOrOut writes it,
 * and WillMoveToSuperview and RemoveFromSuperview read it (above or below 0.5) to decide what to
 * set next.
 */
using System;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Sources;
using PrisaLix.Mobile.iOS.Views.Custom;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed class PaymentMethodCell : MvxTableViewCell, ICellWithActions<Wallet>
    {
        public static readonly NSString Key = new NSString("PaymentMethodCell");
        public static readonly Type ClassType = typeof(PaymentMethodCell);

        private StackView _mainStackView;
        private WalletCardView _walletCardView;
        private UIButton _editButton;
        private PaddedLabel _debitAuthorizedValidationView;
        
        public event EventHandler<Wallet> MainActionSelected;

        /// <summary>
        /// This setter is write-only and does not touch DataContext. It hands the Wallet straight
        /// to the card view, while the bindings below keep reading DataContext.
        /// </summary>
        public Wallet ViewModel
        {
            set => _walletCardView.ViewModel = value;
        }

        protected PaymentMethodCell (IntPtr handle) : base (handle) 
        {
            Initialize();
        }

        protected PaymentMethodCell()
        {
            Initialize();
        }

        private void Initialize()
        {
            SelectionStyle = UITableViewCellSelectionStyle.None;
            BackgroundColor = BaseColors.Clear;

            _debitAuthorizedValidationView = ConstraintConstructor.CreateDebitAuthorizedLabel();

            _walletCardView = new WalletCardView();
            _mainStackView = new StackView();
            // The notice is arranged first, so it sits above the card whenever it is shown.
            _mainStackView.AddArrangedSubview(_debitAuthorizedValidationView);
            _mainStackView.AddArrangedSubview(_walletCardView);
            AddSubview(_mainStackView);

            // The button belongs to the card view. The cell only borrows it to hook the tap and to
            // drive its alpha.
            _editButton = _walletCardView.RightButton;
            _editButton.TouchUpInside += OnActionClicked;
            // The cell starts slid in (edit hidden), as after a removal, so placing it in the
            // table slides the edit button out.
            SlideInOrOut(shouldSlideOut: false);

            var cStackView = _mainStackView.Constrain(this);
            AddConstraints(cStackView);

            CreateBindings();
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<PaymentMethodCell, Wallet>();
            // DebitAuthStatus decides, through FromDebitValidationStatusToHiddenConverter, whether
            // the notice shows.
            bindingSet.Bind(_debitAuthorizedValidationView)
                .For(v => v.Hidden)
                .To(vm => vm.DebitAuthStatus)
                .WithConversion<FromDebitValidationStatusToHiddenConverter>();
            
            // The wallet's Type decides, through DeleteHiddenConverter, whether the button is
            // hidden. Hidden and Alpha are separate settings, so sliding out does not unhide a
            // hidden button.
            bindingSet.Bind(_editButton).For(v => v.Hidden).To(vm => vm.Type).WithConversion<DeleteHiddenConverter>();

            bindingSet.Apply();
        }

        public sealed override void SetSelected(bool selected, bool animated)
        {
            OnSelectionChanged(selected);
            base.SetSelected(selected, animated);
        }

        private void OnSelectionChanged(bool selected)
        {
            // Selected rows get a red card background and others a white one; the table's own
            // highlight is turned off.
            _walletCardView.BackgroundColor = selected ? BaseColors.Red : BaseColors.White;
        }

        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            // A null superview means the cell is being taken out, and nothing changes here.
            if (newsuper == null)
                return;

            // Each time the cell enters a superview the button's state flips. For example, an
            // alpha of 1 (shown) becomes 0, and an alpha of 0 becomes 1.
            if (_editButton.Alpha > 0.5f)
            {
                SlideInOrOut(shouldSlideOut: false);
            }
            else 
            {
                SlideInOrOut(shouldSlideOut: true);
            }
        }

        public sealed override void RemoveFromSuperview()
        {
            // If the cell was shifted for editing, reset it so that it is not
            // moved over when it appears again.
            if (_editButton.Alpha > 0.5f)
                SlideInOrOut(shouldSlideOut: false);

            base.RemoveFromSuperview();
        }

        private void OnActionClicked(object sender, EventArgs e)
        {
            // The cast gives null when DataContext is not a Wallet, and handlers then receive
            // null.
            MainActionSelected?.Invoke(this, DataContext as Wallet);
        }

        private void SetSelectIcon()
        {
        }

        public void SlideInOrOut(bool shouldSlideOut)
        { 
            // Only alpha changes, with no animation and no frame move. At 0 the button is
            // invisible, and UIKit hit-testing also skips it, so it gets no taps.
            _editButton.Alpha = shouldSlideOut ? 1f : 0f;
        }
    }
}
