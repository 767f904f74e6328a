/*
 * Keeps the table's vertical scroll indicator in step with the RowScrollContainer value it is
 * given.
 */
using PrisaLix.Mobile.iOS.Views.Base.TableViews;

namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    public partial class BindableTableView
    {
        private RowScrollContainer _shouldIndicateScroll;

        /// <summary>
        /// ALWAYS shows the vertical scroll indicator.
        /// </summary>
        public RowScrollContainer ShouldIndicateScroll
        {
            get => _shouldIndicateScroll;
            set
            {
                _shouldIndicateScroll = value;
                // Only ALWAYS turns the indicator on; setting any other value turns it off.
                ShowsVerticalScrollIndicator = value == RowScrollContainer.ALWAYS;
            }
        }
    }
}
