using MvvmCross;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    /// <summary>
    /// Card of a loan that bridges to a new contract; as the multi-contract payment card it pays
    /// several of the profile's accounts at once.
    /// </summary>
    public sealed class BridgingLoanCarouselCardViewModel : DashboardCarouselCardViewModel
    {
        public BridgingLoanCarouselCardViewModel()
            : base(Mvx.IoCProvider.Resolve<IMvxNavigationService>(), null, null, null, new Account(), null, null)
        {
        }

        public bool IsBridgingLoanPaymentCard { get; set; }
    }
}
