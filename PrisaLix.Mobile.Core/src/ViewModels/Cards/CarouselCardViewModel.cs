/*
 * Holds the title, description and screen type of one onboarding carousel page. Only Title raises
 * a change notification, so changes to Description or ImagePath notify nothing.
 */
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    public class CarouselCardViewModel : BaseNotifyPropertyChanged, Interfaces.ICarouselCardView
    {
        private string description;

        private OnboardingScreenType screenType;

        private string title;

        public CarouselCardViewModel(
            string title,
            string description,
            OnboardingScreenType screenType)
        {
            // Title goes through its setter, so a notification fires during construction as well.
            Title = title;
            Description = description;
            ScreenType = screenType;
        }

        public string Description
        {
            get => description;
            set => description = value;
        }

        /// <summary>
        /// The page's picture; none is shipped, so the screen keeps its own.
        /// </summary>
        public string ImagePath { get; set; }

        public OnboardingScreenType ScreenType
        {
            set => screenType = value;
        }

        public string Title
        {
            get => title;
            set
            {
                title = value;

                NotifyPropertyChanged();
            }
        }
    }
}
