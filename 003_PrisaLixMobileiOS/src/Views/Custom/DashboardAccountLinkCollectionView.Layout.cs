namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class DashboardAccountLinkCollectionView
    {
        /// <summary>
        /// Sizes the items again from the current frame: the layout is laid out anew.
        /// </summary>
        private void CalculateNotificationItemSize()
        {
            CollectionViewLayout?.InvalidateLayout();
        }
    }
}
