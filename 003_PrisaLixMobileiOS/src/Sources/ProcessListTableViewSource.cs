/*
 * Chooses a cell class for each process list entry by the entry's runtime type and by which of its
 * fields are set. The table sizes each row to its content and shows no separators. Most cells are
 * created new for each row; only the cash block cell is registered and dequeued.
 */
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Views.Cells.ProcessList;
using PrisaLix.Mobile.iOS.Views.Cells.ProcessList.BulletCells;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    public sealed class ProcessListTableViewSource : MvxTableViewSource
    {
        static ProcessListTableViewSource()
        {
        }

        public ProcessListTableViewSource(UITableView tableView)
            : base(tableView)
        {
            // With automatic row height and a 44-point estimate, each cell's own constraints
            // decide its height.
            tableView.RowHeight = UITableView.AutomaticDimension;
            tableView.EstimatedRowHeight = 44;
            tableView.SeparatorStyle = UITableViewCellSeparatorStyle.None;
            // This registration lets the dequeue for cash details create a cell instead of
            // returning null.
            tableView.RegisterClassForCellReuse(typeof(ProcessListCellCashInfoBlock), nameof(ProcessListCellCashInfoBlock));
        }

        /// <summary>
        /// One row per list item; the kind of item picks the cell: title, header, sub header,
        /// bullet or sub bullet, a phone, mail or cash block, a numbered step, or plain text.
        /// </summary>
        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            // The first matching case wins. An item with both a phone and a mail entry gets the
            // phone cell, and the step number only counts when no phone, mail or cash details are
            // set.
            switch (item)
            {
                case ProcessListTitle _:
                    return new ProcessListTitleCell();
                case ProcessListHeader _:
                    return new ProcessListHeaderCell();
                case ProcessListSubHeader _:
                    return new ProcessListSubSectionHeaderCell();
                case ProcessListBullet bullet:
                    // Any bullet not marked SUB_BULLET gets the white bullet cell.
                    return bullet.CellType == ProcessListCellTypes.SUB_BULLET ? new ProcessListGreyInsetBulletCell() : (UITableViewCell)new ProcessListWhiteBulletCell();
                case ProcessListCellItem cellItem when cellItem.PhoneCellItem != null:
                    return new ProcessListPhoneInfoBlockCell();
                case ProcessListCellItem cellItem when cellItem.MailCellItem != null:
                    return new ProcessListMailInfoBlockCell();
                case ProcessListCellItem cellItem when cellItem.CashPaymentDetails != null:
                    return tableView.DequeueReusableCell(nameof(ProcessListCellCashInfoBlock));
                case ProcessListCellItem cellItem when cellItem.StepNumber > 0:
                    return new ProcessListStepCell();
                // This covers a ProcessListCellItem with none of those fields set or with a step
                // number of zero or less, as well as any other item type.
                default:
                    return new ProcessListTopMessageCell();
            }
        }
    }
}
