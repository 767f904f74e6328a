/*
 * A page-indicator control whose page count follows a bound item collection and whose current dot
 * follows a bound selected item. ItemsSource sets Pages from the item count and keeps a weak
 * collection-changed subscription that recounts on each change. SelectedItem moves CurrentPage to
 * that item's position. The theme chosen at construction sets the dot tints, and on iOS 14 and
 * later the dots are drawn by swapping bundled images into the indicator's image subviews; Dispose
 * releases the subscription.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using PrisaLix.Mobile.iOS.Binding;
using PrisaLix.Mobile.iOS.Constants;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public class PageControl : UIPageControl
    {
        private IEnumerable _itemsSource;
        private IDisposable _subscription;
        private object _selectedItem;
        public PageControlThemes Theme { get; private set; }

        public PageControl(string accessibilityId, PageControlThemes theme = PageControlThemes.White) : base()
        {
            AccessibilityIdentifier = accessibilityId;
            this.Theme = theme;
            BackgroundColor = null;
            SetColorsForTheme();
        }

        public object SelectedItem
        {
            set
            {
                _selectedItem = value;
                UpdatePageIndicatorDisplay();
            }
        }

        private void UpdatePageIndicatorDisplay()
        {
            if (_selectedItem != null)
            {
                // A null selection leaves CurrentPage unchanged; otherwise it becomes the item's
                // index in ItemsSource.
                CurrentPage = _itemsSource.IndexOf(_selectedItem);
            }

            if (UIDevice.CurrentDevice.CheckSystemVersion(14, 0))
            {
                foreach (var view in Subviews)
                {
                    // Only image subviews are treated as dots and the rest are skipped, yet each
                    // dot's position is its index among all subviews, compared with CurrentPage.
                    if (view is not UIImageView dot)
                    {
                        continue;
                    }

                    if (CurrentPage == Array.IndexOf(Subviews, view))
                    {
                        dot.Image = UIImage.FromBundle(Resource.IconImages.selectedPageIndicator);
                        continue;
                    }

                    // Unselected dots take the light-blue image for LightBlue and the default
                    // image for every other theme.
                    switch (Theme)
                    {
                        case PageControlThemes.LightBlue:
                            dot.Image = UIImage.FromBundle(Resource.IconImages.unselectedLightBluePageIndicator);
                            break;

                        default:
                            dot.Image = UIImage.FromBundle(Resource.IconImages.unSelectedPageIndicator);
                            break;
                    }
                }
            }
            else
            {
                UpdatePageIndicatorDisplayPreIOS14();
            }
        }

        private void UpdatePageIndicatorDisplayPreIOS14()
        {
            // Returns once the tint is already this gray, so repeated updates don't reassign it.
            if (PageIndicatorTintColor == UIColor.FromRGB(239, 239, 239))
            {
                return;
            }

            if (UIDevice.CurrentDevice.CheckSystemVersion(14, 0))
            {
                return;
            }

            #pragma warning disable CA1416 // This call site is reachable on all platforms. 'UIColor.FromRGB(nint, nint, nint)' is unsupported on: 'ios' 14.0 and later
            PageIndicatorTintColor = UIColor.FromRGB(239, 239, 239);
            #pragma warning restore CA1416 // This call site is reachable on all platforms. 'UIColor.FromRGB(nint, nint, nint)' is unsupported on: 'ios' 14.0 and later
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Only the explicit disposal path releases the subscription.
            if (!disposing)
            {
                return;
            }

            if (_subscription != null)
            {
                _subscription.Dispose();
                _subscription = null;
            }
        }

        /// <summary>
        /// MvvmCross sets this property to null when the binding is cleared, which takes the null
        /// path below.
        /// </summary>
        [MvvmCross.Binding.Attributes.MvxSetToNullAfterBinding]
        public IEnumerable ItemsSource
        {
            set
            {
                _itemsSource = value;
                // A null source returns early, leaving Pages and any earlier subscription as they
                // were.
                if (_itemsSource == null)
                {
                    return;
                }

                UpdateCount(_itemsSource.Count());

                // The old subscription is dropped before a new one is taken, so only the current
                // source drives the count.
                if (_subscription != null)
                {
                    _subscription.Dispose();
                    _subscription = null;
                }

                var observable = _itemsSource as INotifyCollectionChanged;
                if (observable != null)
                {
                    // Only collections that raise change notifications are followed; the count of
                    // a plain enumerable is read once.
                    _subscription = ((INotifyCollectionChanged)_itemsSource).WeakSubscribe(CollectionChangedOnCollectionChanged);
                }
            }
        }

        public void UpdateCount(nint count)
        {
            Pages = count;
        }

        protected void CollectionChangedOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Every change action, whether add, remove or reset, simply recounts the whole source.
            if (_itemsSource == null)
                return;
            var count = _itemsSource.Count();
            UpdateCount(count);
        }

        private void SetColorsForTheme()
        {
            switch (Theme)
            {
                case PageControlThemes.LightBlue:
                    PageIndicatorTintColor = MiviToAppStyle.PaleCornflowerBlue;
                    break;

                default:
                    PageIndicatorTintColor = MiviToAppStyle.BorderGrayConstant;
                    break;
            }

            // From iOS 15 the current-page tint is left at the system default.
            if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
            {
                return;
            }

            // White falls to the default arm and uses the table separator color.
            CurrentPageIndicatorTintColor = Theme switch
            {
                PageControlThemes.LightBlue => MiviToAppStyle.PaleCornflowerBlue,
                PageControlThemes.BrandBlue => MiviToAppStyle.BrandBlue,
                PageControlThemes.Charcoal => MiviToAppStyle.RemotePrimaryDefaultBlue,
                _ => MiviToAppStyle.TableSeparatorColor,
            };
        }

        public enum PageControlThemes
        {
            White,
            LightBlue,
            BrandBlue,
            Charcoal
        }
    }
}
