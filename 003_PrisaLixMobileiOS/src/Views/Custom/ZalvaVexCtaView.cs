/*
 * A StackView with zero padding that shows a points call-to-action, either as a single primary
 * redeem button or as a two-line button with an image for the balance. Setting ViewModel hands the
 * model to Layout. The two private layout helpers each build one of those buttons, while
 * CreateConstraints and CreateBindings add nothing.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using UIKit;
using static PrisaLix.Mobile.iOS.Views.Custom.PaddedButton;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class ZalvaVexCtaView : StackView
    {
        private PaddedButton _redeemButton;
        private TwoLineButtonWithImage _pointsBalanceButton;

        /// <summary>
        /// Setting the model calls Layout.
        /// </summary>
        public ZalvaVexCtaModel ViewModel
        {
            // The getter returns the stored _model; the setter passes the value to Layout instead
            // of assigning it here.
            get => _model;
            set => Layout(value);
        }

        protected sealed override void CreateView()
        {
            Padding = 0;
        }

        protected sealed override void CreateConstraints()
        {

        }

        protected sealed override void CreateBindings()
        {

        }

        private void LayoutButtonCta()
        {
            _redeemButton = new PaddedButton(PaddedButtonType.Primary);
            _redeemButton.AccessibilityIdentifier = ZalvaVexCtaModel.CtaConstants.ButtonElementID;
            _redeemButton.RoundedCornerType = ButtonRoundedCornerType.None;
            // The title gets 12 points of inset at the top and bottom and Padding at the sides.
            // With the 0 that CreateView sets, the title has no side inset.
            _redeemButton.TitleEdgeInsets = new UIEdgeInsets(12, Padding, 12, Padding);
            _redeemButton.TitleLabel.TextAlignment = UITextAlignment.Center;
            AttachButtonToBottomGuideAllSides(_redeemButton, 0);
        }

        private void LayoutButtonWithBalanceCta()
        {
            _pointsBalanceButton = new TwoLineButtonWithImage();
            _pointsBalanceButton.AccessibilityIdentifier = ZalvaVexCtaModel.CtaConstants.ButtonWithBalanceElementID;
            _pointsBalanceButton.RoundedCornerType = ButtonRoundedCornerType.None;
            AddSubview(_pointsBalanceButton);

            // The balance button takes this view's full height and shares its bottom edge. No
            // width or side constraint is set here.
            this.AddConstraints(
                _pointsBalanceButton.Height().EqualTo().HeightOf(this),
                _pointsBalanceButton.WithSameBottom(this)
                );
        }
    }
}
