/*
 * Adds a command for a row's main action to a simple table source. It also keeps a tagged
 * placeholder view inside each visible cell's content view, added when the cell is displayed and
 * removed when it leaves the screen.
 */
using ObjCRuntime;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using Foundation;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.iOS.Sources
{
    public partial class TableViewWithActionsSource<T> : MvxSimpleTableViewSource where T : class
    {
        /// <summary>
        /// Each assignment wraps the supplied command in a new MvxSafeAsyncCommand typed to the row
        /// item.
        /// </summary>
        public ICommand MainActionSelectedCommand { set => _mainActionSelectedCommand = new MvxSafeAsyncCommand<T>(value); }

        private void setup()
        {
            TableView?.InvalidateIntrinsicContentSize();
        }

        /// <summary>
        /// The tag check keeps a reused cell from gaining a second placeholder.
        /// </summary>
        public sealed override void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
            //check if cell already contains and instance of the action button view and if not add one
            if (cell.ContentView.ViewWithTag((int)ViewTags.MAIN_ACTION_VIEW) == null)
            {
                var compactView = new UIView() { Tag = (int)ViewTags.MAIN_ACTION_VIEW };
                cell.ContentView.AddSubview(compactView);
            }
            base.WillDisplay(tableView, cell, indexPath);
        }

        public sealed override void CellDisplayingEnded(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
            var tag = (int)ViewTags.MAIN_ACTION_VIEW;
            // Removing the placeholder lets the next WillDisplay add a fresh one to a reused cell.
            cell.ContentView.ViewWithTag(tag)?.RemoveFromSuperview();
            base.CellDisplayingEnded(tableView, cell, indexPath);
        }

        private void NotifyMainAction(object sender, T args)
        {
            // If the command refuses the item, nothing happens.
            if (_mainActionSelectedCommand.CanExecute(args))
                _mainActionSelectedCommand.Execute(args);
        }
    }
}
