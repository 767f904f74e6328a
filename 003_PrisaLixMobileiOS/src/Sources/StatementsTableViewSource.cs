using Cirrious.FluentLayouts.Touch;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// Table source for the statements list.
    /// </summary>
    public sealed class StatementsTableViewSource : MvxTableViewSource
    {
        static StatementsTableViewSource()
        {
        }
    }
}
