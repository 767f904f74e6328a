using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The dashboard carousel's layout: one row scrolling sideways, each card 86.67% of the
    /// carousel's width and its full height.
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
        }
    }
}
