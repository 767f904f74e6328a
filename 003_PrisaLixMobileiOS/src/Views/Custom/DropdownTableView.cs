/*
 * Table view for dropdown lists whose rows size themselves from their content, starting from a
 * 100-point estimate, with no separator lines and no bounce at the scroll ends.
 */
using System.Runtime.CompilerServices;
using System.Timers;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class DropdownTableView : UITableView
    {
        /// <summary>
        /// Also the row height DropdownView multiplies by the item count to size the list.
        /// </summary>
        private const int ESTIMATED_CELL_HEIGHT = 100;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DropdownTableView()
        {
            EstimatedRowHeight = ESTIMATED_CELL_HEIGHT;
            RowHeight = UITableView.AutomaticDimension;
            SeparatorStyle = UITableViewCellSeparatorStyle.None;
            Bounces = false;
        }
    }
}
