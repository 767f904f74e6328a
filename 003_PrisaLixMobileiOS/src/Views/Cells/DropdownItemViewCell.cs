using System;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    /// <summary>
    /// A row of a dropdown list of dropdown items: the row shows the item's title.
    /// </summary>
    public sealed class DropdownItemViewCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("DropdownItemViewCell");

        public DropdownItemViewCell(IntPtr handle) : base("Text Title", handle)
        {
        }

        public string Text
        {
            get => TextLabel.Text;
            set => TextLabel.Text = value;
        }
    }
}
