using System.Runtime.CompilerServices;
using PrisaLix.Mobile.iOS.Bindings;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed partial class AccountLinkCollectionViewCell : MvxCollectionViewCell
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AccountLinkCollectionViewCell()
        {
            //We need to do this to bypass a bug in the iOS11 mono runtime.
            if (!FrameworkIsSupported)
            {
                AssemblyResolver.Resolve();
            }
        }
    }
}
