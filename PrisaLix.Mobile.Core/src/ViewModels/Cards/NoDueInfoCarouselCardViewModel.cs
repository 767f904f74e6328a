using MvvmCross;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    /// <summary>
    /// Placeholder card shown while the profile has no account to show.
    /// </summary>
    public sealed class NoDueInfoCarouselCardViewModel : DashboardCarouselCardViewModel
    {
        public NoDueInfoCarouselCardViewModel()
            : base(Mvx.IoCProvider.Resolve<IMvxNavigationService>(), null, null, null, new Account(), null, null)
        {
        }
    }
}
