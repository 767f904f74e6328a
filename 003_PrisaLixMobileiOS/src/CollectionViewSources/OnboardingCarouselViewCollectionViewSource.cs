/*
 * Shows every onboarding item in a WelcomeViewCell. The cell is registered under its class name so
 * that GetOrCreateCellFor can dequeue it.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Views.Cells.Onboarding;
using UIKit;

namespace PrisaLix.Mobile.iOS.CollectionViewSources
{
    /// <summary>
    /// One welcome page per onboarding item.
    /// </summary>
    public sealed class OnboardingCarouselViewCollectionViewSource : CarouselViewCollectionViewSource
    {
        public OnboardingCarouselViewCollectionViewSource(UICollectionView collectionView)
            : base(collectionView, new NSString(nameof(WelcomeViewCell)))
        {
            collectionView.RegisterClassForCell(typeof(WelcomeViewCell), nameof(WelcomeViewCell));
        }

        protected override UICollectionViewCell GetOrCreateCellFor(UICollectionView collectionView, NSIndexPath indexPath, object item)
        {
            // Every index path gets the same cell kind, whatever the item holds.
            return (UICollectionViewCell)collectionView.DequeueReusableCell(nameof(WelcomeViewCell), indexPath);
        }
    }
}
