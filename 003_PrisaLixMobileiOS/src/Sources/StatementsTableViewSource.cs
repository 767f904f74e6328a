/*
 * Shows every row of a table with one statement cell class, ignoring the item's type.
 */
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using PrisaLix.Mobile.iOS.Views.Cells;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    public sealed class StatementsTableViewSource : MvxTableViewSource
    {
        static StatementsTableViewSource()
        {
        }

        public StatementsTableViewSource(UITableView tableView)
            : base(tableView)
        {
        }

        /// <summary>
        /// One statement row per item.
        /// </summary>
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // Dequeuing without an index path can return null, so a new StatementCell is built
            // when none is queued.
            return tableView.DequeueReusableCell(nameof(StatementCell)) ?? new StatementCell();
        }
    }
}
