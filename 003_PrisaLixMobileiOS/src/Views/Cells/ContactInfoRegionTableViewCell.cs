using System;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    /// <summary>
    /// A row of the contact-info region picker: the row shows the item's name.
    /// </summary>
    public sealed class ContactInfoRegionTableViewCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("ContactInfoRegionTableViewCell");

        public ContactInfoRegionTableViewCell(IntPtr handle) : base("Text Name", handle)
        {
        }

        public string Text
        {
            get => TextLabel.Text;
            set => TextLabel.Text = value;
        }
    }
}
