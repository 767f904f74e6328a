/*
 * Private views of the welcome cell: two bindable image views and one bindable label.
 */
using MvvmCross.Platforms.Ios.Binding.Views;

namespace PrisaLix.Mobile.iOS.Views.Cells.Onboarding
{
    public sealed partial class WelcomeViewCell
    {
        private MvxImageView BackgroundImage;
        private MvxImageView Image;
        private MvxLabel Label;
    }
}
