/*
 * Shows one saved wallet as a bordered card with its nickname, the last four card digits and an
 * edit button that runs ClickCommand with the card's DataContext. CreateView adds the subviews,
 * while constraints and bindings are made when the card enters a superview. The binding pushes the
 * DataContext through WalletConverter into ViewModel, whose setter fills both labels.
 */
using System;
using System.Drawing;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Ids;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using MvvmCross.Binding.BindingContext;
using UIKit;
using Constants = PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class WalletFullWidthView : BorderedMvxView
    {
        public UILabel Nickname = new PaddedLabel { AccessibilityIdentifier = WalletIds.WalletFullWidthViewNicknameLabel, Font = MiviToAppStyle.SemiLargeSemibold, TextColor = MiviToAppStyle.SlateGray, Lines = 0 };
        public UILabel DebitNumber = new PaddedLabel { AccessibilityIdentifier = WalletIds.WalletFullWidthViewCardLabel, Font = MiviToAppStyle.RegularNormal, TextColor = MiviToAppStyle.SlateGray, Lines = 0 };
        public UIButton EditButton = new UIButton { TranslatesAutoresizingMaskIntoConstraints = false };

        private readonly UIGestureRecognizer ButtonGesture;

        private System.Windows.Input.ICommand _clickCommand;
        private PrisaLix.Mobile.Api.Models.Response.Wallet _viewModel;
        public System.Windows.Input.ICommand ClickCommand
        {
            get => _clickCommand;
            set
            {
                _clickCommand = value;
            }
        }

        public PrisaLix.Mobile.Api.Models.Response.Wallet ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                // The setter reads the wallet's fields at once, so it needs a non-null wallet.
                Nickname.Text = value.Nickname;
                // The constant's {lastFourDigits} placeholder takes the card's last four digits,
                // so digits 1234 fill that slot with 1234 and the rest of the text stays.
                DebitNumber.Text = Constants.DebitCardSuffixConstants.endsInNumbersOnly.Replace("{lastFourDigits}", value.CardNumberLast4Digits);
            }
        }

        public WalletFullWidthView()
        {
            CreateView();
        }

        public WalletFullWidthView(string accessiblilityId) : base(accessiblilityId)
        {
            CreateView();
        }

        public void CreateView()
        {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'UIButton.ImageEdgeInsets' is unsupported on: 'ios' 15.0 and later
            // Shifts the edit image 10 points to the left inside its button.
            EditButton.ImageEdgeInsets = new UIEdgeInsets(0, -10, 0, 0);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'UIButton.ImageEdgeInsets' is unsupported on: 'ios' 15.0 and later
            AddSubviews(Nickname, DebitNumber, EditButton);
            SetButtonImage();
            EditButton.TouchUpInside += EditButton_TouchUpInside;
            // The container identifier is written after the base constructor, replacing any
            // identifier passed to it.
            this.AccessibilityIdentifier = WalletIds.WalletFullWidthViewContainter;
        }

        /// <summary>
        /// Constraints and bindings are created each time the view gains a superview, so moving it
        /// between parents adds them again; the tap handler that removal detached is attached again.
        /// </summary>
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);
            if (newsuper != null)
            {
                // Remove then add leaves exactly one subscription, whether or not an earlier
                // removal detached it.
                EditButton.TouchUpInside -= EditButton_TouchUpInside;
                EditButton.TouchUpInside += EditButton_TouchUpInside;
                CreateConstraints();
                CreateBinding();
            }
        }

        public sealed override void RemoveFromSuperview()
        {
            // The handler is detached before the base removal.
            if (EditButton != null)
                EditButton.TouchUpInside -= EditButton_TouchUpInside;
            base.RemoveFromSuperview();
        }

        public void CreateConstraints()
        {
            // The labels stack vertically: SizeMedium above the nickname, the nickname meeting the
            // card number, and SizeMedium below that. Each label is fixed at TallLabelHeight, so
            // the card is 2 × SizeMedium + 2 × TallLabelHeight tall; if those were 16 and 24, that
            // gives 80 points.
            Nickname.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeMedium).Active = true;
            Nickname.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, MiviToAppStyle.SizeMedium).Active = true;
            Nickname.TrailingAnchor.ConstraintEqualTo(EditButton.LeadingAnchor).Active = true;
            Nickname.HeightAnchor.ConstraintEqualTo(MiviToAppStyle.TallLabelHeight).Active = true;
            Nickname.BottomAnchor.ConstraintEqualTo(DebitNumber.TopAnchor).Active = true;
            DebitNumber.BottomAnchor.ConstraintEqualTo(BottomAnchor, -MiviToAppStyle.SizeMedium).Active = true;
            DebitNumber.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, MiviToAppStyle.SizeMedium).Active = true;
            DebitNumber.TrailingAnchor.ConstraintEqualTo(EditButton.LeadingAnchor).Active = true;
            DebitNumber.HeightAnchor.ConstraintEqualTo(MiviToAppStyle.TallLabelHeight).Active = true;
            EditButton.CenterYAnchor.ConstraintEqualTo(CenterYAnchor).Active = true;
            // The positive offset puts the button's trailing edge 5 points past the card's
            // trailing edge; the button is a fixed 20 by 20 square centred vertically.
            EditButton.TrailingAnchor.ConstraintEqualTo(TrailingAnchor, 5).Active = true;
            EditButton.WidthAnchor.ConstraintEqualTo(20).Active = true;
            EditButton.HeightAnchor.ConstraintEqualTo(20).Active = true;
        }

        protected void CreateBinding()
        {
            var set = this.CreateBindingSet<WalletFullWidthView, Api.Models.Response.Wallet>();
            // The whole DataContext is converted by WalletConverter and assigned to ViewModel,
            // which refreshes the labels.
            set.Bind(this).For(v => v.ViewModel).To(vm => vm).WithConversion<WalletConverter>();
            set.Bind(this).For(v => v.ClickCommand).To(vm => vm.ClickCommand);
            set.Apply();
        }

        private void EditButton_TouchUpInside(object sender, EventArgs e)
        {
            // With no command the tap is ignored; otherwise OnTap checks CanExecute with the
            // DataContext before running it.
            if (_clickCommand == null)
                return;
            OnTap();
        }

        private void OnTap()
        {
            if (_clickCommand.CanExecute(DataContext))
                _clickCommand.Execute(DataContext);
        }

        private void SetButtonImage()
        {
            EditButton.SetImage(UIImage.FromBundle(Resource.IconImages.iconEdit), UIControlState.Normal);
        }
    }
}
