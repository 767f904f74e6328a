/*
 * Connects the dashboard carousel to its bindings. The constructor makes a carousel source that
 * feeds the cards and puts a cached image view behind them. ItemsSource passes straight through to
 * that source, and BackgroundImage and HasBackgroundImage drive the image view. SelectionIndex
 * only stores an index; the carousel moves to it only when SelectedItemUpdatedFromAnotherScreen is
 * set to true.
 */
using System.Collections;
using Foundation;
using PrisaLix.Mobile.iOS.CollectionViewSources;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// What the dashboard binds on the carousel: the cards, the selected index and the vehicle
    /// image behind the cards.
    /// </summary>
    public sealed partial class DashboardAccountLinkCollectionView
    {
        private readonly CachedImageView _backgroundImageView = new CachedImageView();
        private int _selectionIndex;
        private bool _selectedItemUpdatedFromAnotherScreen;

        public DashboardAccountLinkCollectionView()
        {
            // The source must exist before ItemsSource is used, since that property reads and
            // writes through it.
            CollectionViewSource = new DashboardCarouselViewCollectionViewSource(this);
            Source = CollectionViewSource;
            BackgroundView = _backgroundImageView;
        }

        public UICollectionViewFlowLayout AccountsCollectionViewLayout
        {
            set => CollectionViewLayout = value;
        }

        public IEnumerable ItemsSource
        {
            get => CollectionViewSource.ItemsSource;
            set => CollectionViewSource.ItemsSource = value;
        }

        public int SelectionIndex
        {
            get => _selectionIndex;
            // This only stores the index and does not scroll. If the flag below is set to true
            // before the index is bound, the old index is selected.
            set => _selectionIndex = value;
        }

        public string BackgroundImage
        {
            get => _backgroundImageView.ImagePath;
            set => _backgroundImageView.ImagePath = value;
        }

        public bool HasBackgroundImage
        {
            get => !_backgroundImageView.Hidden;
            set => _backgroundImageView.Hidden = !value;
        }

        /// <summary>
        /// Only true selects the bound index, as on the dashboard itself.
        /// </summary>
        public bool SelectedItemUpdatedFromAnotherScreen
        {
            get => _selectedItemUpdatedFromAnotherScreen;
            set
            {
                _selectedItemUpdatedFromAnotherScreen = value;
                // False only records the flag; nothing is selected.
                if (value)
                {
                    SelectItem(_selectionIndex, animated: true);
                }
            }
        }

        public void SelectItem(int index, bool animated)
        {
            // The carousel uses one section. For example, index 2 selects item 2 of section 0 and
            // scrolls it to the horizontal centre.
            SelectItem(NSIndexPath.FromItemSection(index, 0), animated, UICollectionViewScrollPosition.CenteredHorizontally);
        }
    }
}
