/*
 * A welcome card for the onboarding carousel: title, description and screen type go to the base
 * card, and the disclaimer is stored through SetProperty.
 */
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    public sealed class WelcomeCarouselCardViewModel : CarouselCardViewModel
    {
        private string _disclaimer;

        public WelcomeCarouselCardViewModel(string title, string description, OnboardingScreenType screenType, string disclaimer)
            : base(title, description, screenType)
        {
            Disclaimer = disclaimer;
        }

        public string Disclaimer
        {
            set => SetProperty(ref _disclaimer, value);
        }
    }
}
