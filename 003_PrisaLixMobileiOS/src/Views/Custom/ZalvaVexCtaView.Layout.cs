using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class ZalvaVexCtaView
    {
        /// <summary>
        /// Shows the call to action the model asks for: a plain button, or a button with the
        /// points balance; hidden when the model is not visible.
        /// </summary>
        private void Layout(ZalvaVexCtaModel model)
        {
            _model = model;
            _redeemButton?.RemoveFromSuperview();
            _pointsBalanceButton?.RemoveFromSuperview();

            Hidden = model == null || !model.Visible;
            if (Hidden)
                return;

            if (model.ShowButtonCta)
            {
                LayoutButtonCta();
                _redeemButton.SetTitle(model.ButtonText, UIControlState.Normal);
                _redeemButton.ButtonClickCommand = model.GoToRewardsCommand;
            }
            else if (model.ShowButtonWithBalanceCta)
            {
                LayoutButtonWithBalanceCta();
                _pointsBalanceButton.TitleLabel.Text = model.TitleText;
                _pointsBalanceButton.CaptionLabel.Text = model.CaptionText;
                _pointsBalanceButton.ClickCommand = model.GoToRewardsCommand;
            }
        }
    }
}
