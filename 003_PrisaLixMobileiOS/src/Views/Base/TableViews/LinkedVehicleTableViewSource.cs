using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.TableViews
{
    /// <summary>
    /// When a table shows its scroll indicator.
    /// </summary>
    public enum RowScrollContainer
    {
        ALWAYS
    }

    /// <summary>
    /// One plain row per linked vehicle, showing the vehicle's text.
    /// </summary>
    public sealed class LinkedVehicleTableViewSource : MvxTableViewSource
    {
        private const string CellId = "LinkedVehicleCell";
        private readonly UITableViewCellStyle _cellStyle;

        public LinkedVehicleTableViewSource(UITableView tableView, UITableViewStyle style)
            : base(tableView)
        {
            _cellStyle = UITableViewCellStyle.Default;
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
        {
            var cell = tableView.DequeueReusableCell(CellId) ?? new UITableViewCell(_cellStyle, CellId);
            cell.TextLabel.Text = item?.ToString();
            return cell;
        }
    }
}
