/*
 * A collection view of cards that also acts as an overlay sender. The write-only SendsTop and
 * SendsBottom setters store flags, and SendsTopBorder and SendsBottomBorder read those flags back.
 * Each layout pass with a non-empty frame recomputes the item size. The nested flow layout sizes
 * items from the collection view's own height.
 */
using CoreGraphics;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class DashboardAccountLinkCollectionView : UICollectionView, IViewSendsOverlay
    {
        /// <summary>
        /// The cards' source, made in the constructor.
        /// </summary>
        public readonly MvxCollectionViewSource CollectionViewSource;
        private bool _sendsTop;
        private bool _sendsBottom;

        public bool SendsTop
        {
            set => _sendsTop = value;
        }

        public bool SendsBottom
        {
            set => _sendsBottom = value;
        }

        public bool SendsTopBorder => _sendsTop;

        public bool SendsBottomBorder => _sendsBottom;

        public sealed override void LayoutSubviews()
        {
            base.LayoutSubviews();

            // Skipped while the frame equals CGRect.Empty, so item sizes are never computed from a
            // zero-sized frame.
            if (Frame != CGRect.Empty)
            {
                CalculateNotificationItemSize();
            }
        }

        /// <summary>
        /// Empty: nothing happens here after a top or bottom border is received.
        /// </summary>
        public void AfterSendTopReceived()
        {
        }

        public void AfterSendBottomReceived()
        {
        }

        // Subclassed from UICollectionViewFlowLayout
        // Layout based around a configurable amount of cells per row
        private sealed class ColumnFlowLayout : UICollectionViewFlowLayout
        {
            private readonly int _cellsPerRow;

            public ColumnFlowLayout(int cellsPerRow, float minimumInteritemSpacing, float minimumLineSpacing, UIEdgeInsets sectionInsert)
            {
                MinimumInteritemSpacing = minimumInteritemSpacing;
                MinimumLineSpacing = minimumLineSpacing;
                SectionInset = sectionInsert;

                _cellsPerRow = cellsPerRow;
            }

            public sealed override void PrepareLayout()
            {
                base.PrepareLayout();

                // Item width equals the height left between the top and bottom section insets, and
                // item height is half of that. For example, with bounds height 200 and insets of
                // 10 top and bottom, itemHeight is 180 and each item is 180 by 90. Both sizes are
                // set again on every layout pass.
                var itemHeight = CollectionView.Bounds.Height - SectionInset.Top - SectionInset.Bottom;
                EstimatedItemSize = new CGSize(60.0, 125.0);
                ItemSize = new CGSize(itemHeight, itemHeight/2);
            }
        }
    }
}
