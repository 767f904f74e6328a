using Cirrious.FluentLayouts.Touch;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// Table source for the process list.
    /// </summary>
    public sealed class ProcessListTableViewSource : MvxTableViewSource
    {
        static ProcessListTableViewSource()
        {
        }
    }
}
