/*
 * Shows one account as a row: a 32-point badge image on the left, the account's name over its
 * number beside it, and an optional 24-point image on the right. The constructor builds the
 * subviews, then the layout, then fills the labels. The labels' right edge comes from one of two
 * constraint sets, and ShowRightImage and HideRightImage switch which set is active along with the
 * image's visibility. Assigning ViewModel stores the account and refreshes both labels at once.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Models.Response;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class AccountInfoView : BorderedMvxView
    {
        /// <summary>
        /// Their text is replaced on each ViewModel assignment, so text set on them directly lasts
        /// only until the next one.
        /// </summary>
        public readonly UILabel AccountNameLabel;
        public readonly UILabel AccountNumberLabel;
        public readonly UIImageView VehicleBadgeImage;
        public readonly UIImageView RightImageView;

        /// <summary>
        /// Pin the labels' right edges to the view; active while the right image is hidden, which
        /// is the state CreateConstraints leaves.
        /// </summary>
        private List<FluentLayout> _constraintsWithNoRightImage;
        /// <summary>
        /// Pin the labels' right edges 8 points left of the right image; active only from
        /// ShowRightImage until the next HideRightImage.
        /// </summary>
        private List<FluentLayout> _constraintsWithRightImage;

        private Account _account;

        /// <summary>
        /// Spacing in points at the view's edges and between the badge and the labels; e.g. the
        /// name label starts 8 + 32 + 8 = 48 points from the left edge.
        /// </summary>
        public static readonly nfloat PADDING = 8;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountInfoView()
        {
            AccountNameLabel = new UILabel();
            AccountNumberLabel = new UILabel();
            VehicleBadgeImage = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit };
            RightImageView = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit, Hidden = true };
            AddSubviews(VehicleBadgeImage, AccountNameLabel, AccountNumberLabel, RightImageView);
            // Auto Layout places the subviews, so their autoresizing masks must not also be turned
            // into constraints.
            this.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            CreateConstraints();
            CreateBindings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
            // The height comes from the labels: name 8 from the top, number 2 below it and 8 from
            // the bottom, while both images stay vertically centred.
            this.AddConstraints(
                VehicleBadgeImage.AtLeftOf(this, PADDING),
                VehicleBadgeImage.WithSameCenterY(this),
                VehicleBadgeImage.Width().EqualTo(32),
                VehicleBadgeImage.Height().EqualTo(32),
                AccountNameLabel.ToRightOf(VehicleBadgeImage, PADDING),
                AccountNameLabel.AtTopOf(this, PADDING),
                AccountNumberLabel.WithSameLeft(AccountNameLabel),
                AccountNumberLabel.Below(AccountNameLabel, 2),
                AccountNumberLabel.AtBottomOf(this, PADDING),
                RightImageView.AtRightOf(this, PADDING),
                RightImageView.WithSameCenterY(this),
                RightImageView.Width().EqualTo(24),
                RightImageView.Height().EqualTo(24));

            _constraintsWithRightImage = new List<FluentLayout>
            {
                AccountNameLabel.ToLeftOf(RightImageView, PADDING),
                AccountNumberLabel.ToLeftOf(RightImageView, PADDING),
            };
            _constraintsWithNoRightImage = new List<FluentLayout>
            {
                AccountNameLabel.AtRightOf(this, PADDING),
                AccountNumberLabel.AtRightOf(this, PADDING),
            };
            // Both sets are added, which leaves them active together until the HideRightImage call
            // just after switches off the right-image set.
            this.AddConstraints(_constraintsWithRightImage);
            this.AddConstraints(_constraintsWithNoRightImage);
            HideRightImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRightImage()
        {
            RightImageView.Hidden = false;
            // Deactivating the old set before activating the new one keeps the two right-edge
            // rules for a label from being active at the same moment.
            _constraintsWithNoRightImage.ForEach(constraint => constraint.Active = false);
            _constraintsWithRightImage.ForEach(constraint => constraint.Active = true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideRightImage()
        {
            RightImageView.Hidden = true;
            _constraintsWithRightImage.ForEach(constraint => constraint.Active = false);
            _constraintsWithNoRightImage.ForEach(constraint => constraint.Active = true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeRightImage(string imageName)
        {
            // Only swaps the picture; the image view stays hidden until ShowRightImage is called.
            RightImageView.Image = UIImage.FromBundle(imageName);
        }

        /// <summary>
        /// It takes the API Account model directly, not an MvvmCross view model.
        /// </summary>
        public Account ViewModel
        {
            get => _account;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _account = value; UpdateView(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBindings()
        {
            // The account comes in through ViewModel; the labels are filled from it in UpdateView.
            UpdateView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateView()
        {
            // A null account gives both labels null text, which is how the view starts, since
            // CreateBindings runs before any account is set.
            AccountNameLabel.Text = _account?.AccountSelectText;
            AccountNumberLabel.Text = _account?.AccountNumberString;
        }
    }
}
