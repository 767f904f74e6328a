/*
 * Passes the table view to MvvmCross's standard table view source and adds no behaviour of its
 * own.
 */
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    public sealed class SecurityQuestionsTableViewSource : MvxStandardTableViewSource
    {
        static SecurityQuestionsTableViewSource()
        {
        }

        public SecurityQuestionsTableViewSource(UITableView tableView)
            : base(tableView)
        {
        }
    }
}
