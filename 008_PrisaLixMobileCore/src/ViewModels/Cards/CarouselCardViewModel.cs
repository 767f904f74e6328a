using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    /// <summary>
    /// Onboarding card; only Title notifies, so description and screen type are expected to be set
    /// once.
    /// </summary>
    public class CarouselCardViewModel : BaseNotifyPropertyChanged
    {
        private string description;

        private OnboardingScreenType screenType;

        private string title;

        public CarouselCardViewModel(
            string title,
            string description,
            OnboardingScreenType screenType)
        {
            Title = title;
            Description = description;
            ScreenType = screenType;
        }

        public string Description
        {
            set => description = value;
        }

        public OnboardingScreenType ScreenType
        {
            set => screenType = value;
        }

        public string Title
        {
            set
            {
                title = value;

                NotifyPropertyChanged();
            }
        }
    }
}
