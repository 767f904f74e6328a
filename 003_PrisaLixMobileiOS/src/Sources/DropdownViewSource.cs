/*
 * Drives a dropdown table that shows two kinds of rows and can mark one row as picked. The
 * constructor registers the account cell through the base class and the dropdown item cell
 * directly, so GetOrCreateCellFor can dequeue either identifier. ShowRowAsSelected selects a row
 * in section 0 and puts a spinner in that row's cell if the cell is on screen.
 */
using FFImageLoading.Cross;
using System;
using System.Collections;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    public sealed class DropdownViewSource : MvxSimpleTableViewSource
    {
        public DropdownViewSource(UITableView tableView)
            : base(tableView, typeof(Views.Cells.AccountDropdownViewCell), Views.Cells.AccountDropdownViewCell.Key)
        {
            // Dequeuing with an index path needs the identifier to be registered, so DropdownItem
            // rows depend on this call.
            tableView.RegisterClassForCellReuse(typeof(Views.Cells.DropdownItemViewCell), Views.Cells.DropdownItemViewCell.Key);
        }

        /// <summary>
        /// A dropdown item's row shows its title; other items get the account row.
        /// </summary>
        protected sealed override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item) =>
            item is Core.Models.DropdownItem
                ? tableView.DequeueReusableCell(Views.Cells.DropdownItemViewCell.Key, indexPath)
                : base.GetOrCreateCellFor(tableView, indexPath, item);

        public sealed override IEnumerable ItemsSource
        {
            set
            {
                base.ItemsSource = value as IEnumerable;
            }
        }
        public void ShowRowAsSelected(nint row)
        {
            var tableView = TableView;
            // Rows are always looked up in section 0, so this suits a dropdown with a single
            // section.
            var indexPath = NSIndexPath.FromRowSection(row, 0);
            tableView.SelectRow(indexPath, true, UITableViewScrollPosition.None);

            //Add a spinner to the selected cell to avoid the user selecting
            //something else
            var cell = tableView.CellAt(indexPath);
            // CellAt returns null for a row that is not on screen, so that row is selected but
            // gets no spinner.
            if (cell == null)
                return;
            var spinnerView = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray);
            // The spinner takes the place of whatever accessory view the cell had.
            cell.AccessoryView = spinnerView;
            spinnerView.StartAnimating();
        }
    }
}
