using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The colours a PaddedButton takes: its background, title and border.
    /// </summary>
    public abstract class ButtonStyle
    {
        static readonly UIColor _brandBlue = UIColor.FromRGB(0x00, 0x3D, 0x79);

        protected ButtonStyle(UIColor backgroundColor, UIColor titleColor, UIColor borderColor)
        {
            BackgroundColor = backgroundColor;
            TitleColor = titleColor;
            BorderColor = borderColor;
        }

        public UIColor BackgroundColor { get; }

        public UIColor TitleColor { get; }

        public UIColor BorderColor { get; }

        protected static UIColor BrandBlue => _brandBlue;
    }

    /// <summary>
    /// The main action of a screen: white title on the brand blue.
    /// </summary>
    public sealed class PrimaryButtonStyle : ButtonStyle
    {
        public static PrimaryButtonStyle Instance { get; } = new PrimaryButtonStyle();

        PrimaryButtonStyle() : base(BrandBlue, UIColor.White, BrandBlue)
        {
        }
    }

    /// <summary>
    /// A second action: brand blue title and border on white.
    /// </summary>
    public sealed class SecondaryButtonStyle : ButtonStyle
    {
        public static SecondaryButtonStyle Instance { get; } = new SecondaryButtonStyle();

        SecondaryButtonStyle() : base(UIColor.White, BrandBlue, BrandBlue)
        {
        }
    }

    /// <summary>
    /// The biometric sign-in action, drawn like a second action.
    /// </summary>
    public sealed class BiometricsButtonStyle : ButtonStyle
    {
        public static BiometricsButtonStyle Instance { get; } = new BiometricsButtonStyle();

        BiometricsButtonStyle() : base(UIColor.White, BrandBlue, BrandBlue)
        {
        }
    }
}
