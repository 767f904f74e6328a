/*
 * Part of TableViewWithActionsSource that passes the cell type and identifier through to the base
 * class and subscribes NotifyMainAction to every cell implementing ICellWithActions<T> as the cell
 * is handed out.
 */
using System;
using Foundation;
using MvvmCross.Commands;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    public partial class TableViewWithActionsSource<T>
    {
        protected MvxSafeAsyncCommand<T> _mainActionSelectedCommand;

        public TableViewWithActionsSource(UITableView tableView, Type cellType, string cellIdentifier = null)
            : base(tableView, cellType, cellIdentifier)
        {
        }

        /// <summary>
        /// A reused cell is hooked once: its handler is removed before it is added again.
        /// </summary>
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            var cell = base.GetOrCreateCellFor(tableView, indexPath, item);
            // Cells that do not implement the interface are returned untouched.
            if (cell is ICellWithActions<T> cellWithActions)
            {
                // Removing a handler that is not subscribed does nothing, so this is harmless the
                // first time a cell is used.
                cellWithActions.MainActionSelected -= NotifyMainAction;
                cellWithActions.MainActionSelected += NotifyMainAction;
            }
            return cell;
        }
    }
}
