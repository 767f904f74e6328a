/*
 * Every UIView inside a table header or footer view gets a clear background. This is set once
 * through the appearance proxy, when the cell type is first used.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public abstract partial class CollectionViewCell : MvxCollectionViewCell
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CollectionViewCell()
        {
            UIView.AppearanceWhenContainedIn(typeof(UITableViewHeaderFooterView)).BackgroundColor = UIColor.Clear;
        }
    }
}
