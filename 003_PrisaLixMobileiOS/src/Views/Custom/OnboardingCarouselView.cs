using System.Runtime.CompilerServices;
using PrisaLix.Mobile.iOS.CollectionViewSources;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class OnboardingCarouselView : BaseCarouselView<OnboardingCarouselViewCollectionViewSource>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static OnboardingCarouselView()
        {
            //We need to do this to bypass a bug in the iOS11 mono runtime.
            if (!FrameworkIsSupported)
            {
                AssemblyResolver.Resolve();
            }
        }
    }
}
