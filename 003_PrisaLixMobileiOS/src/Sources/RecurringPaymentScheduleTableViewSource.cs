/*
 * Shows every row of a table with one schedule cell class, reusing a cell queued under the class
 * name or creating a new one.
 */
using UIKit;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using PrisaLix.Mobile.iOS.Views.Cells;

namespace PrisaLix.Mobile.iOS.Sources
{
    public sealed class RecurringPaymentScheduleTableViewSource : MvxTableViewSource
    {
        static RecurringPaymentScheduleTableViewSource()
        {
        }

        public RecurringPaymentScheduleTableViewSource(UITableView tableView)
            : base(tableView)
        {
        }

        /// <summary>
        /// The item argument is ignored, so each row gets the same cell class whatever the item is.
        /// </summary>
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            return tableView.DequeueReusableCell(nameof(RecurringPaymentScheduleCell)) ?? new RecurringPaymentScheduleCell();
        }
    }
}
