using System;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The dashboard carousel's layout: one row scrolling sideways, each card 86.67% of the
    /// carousel's width and its full height, centred between equal insets; a drag comes to rest
    /// on a card.
    /// </summary>
    public sealed class DashboardCollectionViewFlowLayout : UICollectionViewFlowLayout
    {
        public DashboardCollectionViewFlowLayout()
        {
            ScrollDirection = UICollectionViewScrollDirection.Horizontal;
        }

        public override void PrepareLayout()
        {
            base.PrepareLayout();

            ItemSize = new CGSize(CollectionView.Bounds.Width * 0.8667f, CollectionView.Bounds.Height);
            var inset = (CollectionView.Bounds.Width - ItemSize.Width) / 2;
            SectionInset = new UIEdgeInsets(0, inset, 0, inset);
        }

        /// <summary>
        /// The card nearest to where the drag would end; e.g. 390 points on 338-point cards rests
        /// on the second card, at 338.
        /// </summary>
        public override CGPoint TargetContentOffset(CGPoint proposedContentOffset, CGPoint scrollingVelocity)
        {
            var cardWidth = ItemSize.Width + MinimumLineSpacing;
            var card = cardWidth > 0 ? Math.Round(proposedContentOffset.X / cardWidth) : 0;
            return new CGPoint(card * cardWidth, proposedContentOffset.Y);
        }
    }
}
