using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class ZalvaVexCtaView
    {
        /// <summary>
        /// Alpha of the call to action while the account dropdown is open over it, and while not.
        /// </summary>
        public const float NoAlpha = 0f;
        public const float YesAlpha = 1f;

        private ZalvaVexCtaModel _model;

        /// <summary>
        /// The button with the points balance, for a screen that binds its parts one by one; made
        /// and laid out on first use.
        /// </summary>
        public TwoLineButtonWithImage RewardsCtaButton
        {
            get
            {
                if (_pointsBalanceButton == null)
                {
                    LayoutButtonWithBalanceCta();
                }
                return _pointsBalanceButton;
            }
        }

        public UILabel RewardsCtaDescription => RewardsCtaButton.TitleLabel;

        public UIImageView RewardsCtaImage => RewardsCtaButton.ImageView;

        public bool Visible
        {
            get => !Hidden;
            set => Hidden = !value;
        }
    }
}
