/*
 * Picks a dashboard card cell for each item from the account state of its
 * DashboardCarouselCardViewModel. The constructor registers all five cell classes under their
 * class names, so every identifier that CellIdentifierFor returns can be dequeued. The base
 * constructor gets the good-standing identifier as the default cell.
 */
using Foundation;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.ViewModels.Cards;
using PrisaLix.Mobile.iOS.Views.Cells.Dashboard;
using UIKit;

namespace PrisaLix.Mobile.iOS.CollectionViewSources
{
    /// <summary>
    /// One dashboard card per account; the account's state picks the card: past due, paid in
    /// full, closed, charged off, or in good standing.
    /// </summary>
    public sealed class DashboardCarouselViewCollectionViewSource : CarouselViewCollectionViewSource
    {
        public DashboardCarouselViewCollectionViewSource(UICollectionView collectionView)
            : base(collectionView, new NSString(nameof(GoodStandingCollectionViewCell)))
        {
            // A cell must be registered before it is dequeued; UIKit throws when asked to dequeue
            // an identifier that was never registered.
            collectionView.RegisterClassForCell(typeof(GoodStandingCollectionViewCell), nameof(GoodStandingCollectionViewCell));
            collectionView.RegisterClassForCell(typeof(PastDueCollectionViewCell), nameof(PastDueCollectionViewCell));
            collectionView.RegisterClassForCell(typeof(PaidInFullCollectionViewCell), nameof(PaidInFullCollectionViewCell));
            collectionView.RegisterClassForCell(typeof(ClosedCollectionViewCell), nameof(ClosedCollectionViewCell));
            collectionView.RegisterClassForCell(typeof(ChargeOffCollectionViewCell), nameof(ChargeOffCollectionViewCell));
        }

        protected override UICollectionViewCell GetOrCreateCellFor(UICollectionView collectionView, NSIndexPath indexPath, object item)
        {
            // An item that is not a DashboardCarouselCardViewModel gives a null state, and a null
            // state falls to the good-standing card.
            return (UICollectionViewCell)collectionView.DequeueReusableCell(CellIdentifierFor((item as DashboardCarouselCardViewModel)?.AccountState), indexPath);
        }

        /// <summary>
        /// Several states share one card. For example, ChargeOffPaidInFull is listed with the paid
        /// cases, so it shows the paid-in-full card and not the charge-off card. Any state not
        /// listed here, including null, gets the good-standing card.
        /// </summary>
        private static string CellIdentifierFor(AccountState? accountState)
        {
            switch (accountState)
            {
                case AccountState.PastDue:
                    return nameof(PastDueCollectionViewCell);
                case AccountState.PaidOff:
                case AccountState.PaidAndClosed:
                case AccountState.ChargeOffPaidInFull:
                    return nameof(PaidInFullCollectionViewCell);
                case AccountState.Closing:
                case AccountState.Closed:
                case AccountState.Complete:
                    return nameof(ClosedCollectionViewCell);
                case AccountState.Charged:
                case AccountState.ChargedOffNoPayment:
                case AccountState.ChargeOffOfDFS:
                case AccountState.PostCharged:
                    return nameof(ChargeOffCollectionViewCell);
                default:
                    return nameof(GoodStandingCollectionViewCell);
            }
        }
    }
}
