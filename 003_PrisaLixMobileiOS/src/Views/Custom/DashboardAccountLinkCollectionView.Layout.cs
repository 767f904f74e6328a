using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class DashboardAccountLinkCollectionView
    {
        private const int LinksPerRow = 3;
        private const float LinkSpacing = 8;

        /// <summary>
        /// Lays the account links out in columns, sized from the current frame.
        /// </summary>
        private void CalculateNotificationItemSize()
        {
            if (!(CollectionViewLayout is ColumnFlowLayout))
            {
                CollectionViewLayout = new ColumnFlowLayout(LinksPerRow, LinkSpacing, LinkSpacing, new UIEdgeInsets(LinkSpacing, LinkSpacing, LinkSpacing, LinkSpacing));
            }
            CollectionViewLayout.InvalidateLayout();
        }
    }
}
