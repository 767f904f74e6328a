using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Lists the document center's forms by title; a tapped row runs the view model's
    /// ShowFormCommand with that form.
    /// </summary>
    public sealed class DocumentCenterTableSource : MvxStandardTableViewSource
    {
        public DocumentCenterTableSource(UITableView tableView, UITableViewStyle style, bool showDisclosureIndicator, DocumentCenterViewModel viewModel)
            : base(tableView, UITableViewCellStyle.Default, new NSString(nameof(DocumentCenterTableSource)), "TitleText Title",
                   showDisclosureIndicator ? UITableViewCellAccessory.DisclosureIndicator : UITableViewCellAccessory.None)
        {
            SelectionChangedCommand = viewModel.ShowFormCommand;
        }
    }
}
