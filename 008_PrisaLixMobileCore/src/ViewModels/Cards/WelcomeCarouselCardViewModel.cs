using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    /// <summary>
    /// Carousel card that holds a disclaimer text, exposed for binding only through its setter.
    /// </summary>
    public sealed class WelcomeCarouselCardViewModel : CarouselCardViewModel
    {
        private string _disclaimer;

        public string Disclaimer
        {
            set => SetField(ref _disclaimer, value);
        }
    }
}
