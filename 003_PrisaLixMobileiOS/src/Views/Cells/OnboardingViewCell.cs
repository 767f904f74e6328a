using System.Runtime.CompilerServices;
using PrisaLix.Mobile.iOS.Bindings;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed class OnboardingViewCell : CollectionViewCell
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateConstraints()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateBindings()
        {
            // The corner radius is set with the bindings, since CreateView sets nothing.
            ContentView.Layer.CornerRadius = Theme.Shared.CornerRadius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static OnboardingViewCell()
        {
            //We need to do this to bypass a bug in the iOS11 mono runtime.
            if (!FrameworkIsSupported)
            {
                AssemblyResolver.Resolve();
            }
        }
    }
}
