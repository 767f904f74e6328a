using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// A label's font, colour, alignment and accessibility trait, copied onto the label when it is
    /// applied; disposing it only lets go of its values.
    /// </summary>
    public sealed class TextStyle : IDisposable
    {
        public UIFont Font { get; private set; }

        public UIColor TextColor { get; private set; }

        public UITextAlignment? Alignment { get; private set; }

        public UIAccessibilityTrait AccessibilityTraits { get; private set; }

        public TextStyle(UIFont font, UIColor textColor, UITextAlignment? alignment, UIAccessibilityTrait accessibilityTraits)
        {
            Font = font;
            TextColor = textColor;
            Alignment = alignment;
            AccessibilityTraits = accessibilityTraits;
        }

        public void ApplyTo(UILabel label)
        {
            label.Font = Font ?? label.Font;
            label.TextColor = TextColor ?? label.TextColor;
            if (Alignment.HasValue)
            {
                label.TextAlignment = Alignment.Value;
            }
            label.AccessibilityTraits = AccessibilityTraits;
        }

        public void Dispose()
        {
            Font = null;
            TextColor = null;
        }
    }

    /// <summary>
    /// The settable description of a TextStyle; each theme property hands out a new one, so a
    /// screen may change it.
    /// </summary>
    public sealed class TextStyleBuilder
    {
        public ThemeFont Font { get; set; }

        public ThemeColor TextColor { get; set; }

        public UITextAlignment? Alignment { get; set; }

        public PrisaLixAccessibilityTypes AccessibilityType { get; set; }

        public TextStyle ToTextStyle()
            => new TextStyle(Font?.ToNative(), TextColor?.ToNative(), Alignment, AccessibilityType.ToTrait());

        public static implicit operator TextStyle(TextStyleBuilder builder) => builder?.ToTextStyle();
    }

    /// <summary>
    /// What a styled text is to accessibility.
    /// </summary>
    public enum PrisaLixAccessibilityTypes
    {
        StaticText,
        Label,
        Header,
        Link
    }

    public static class PrisaLixAccessibilityTypesExtensions
    {
        public static UIAccessibilityTrait ToTrait(this PrisaLixAccessibilityTypes type)
        {
            switch (type)
            {
                case PrisaLixAccessibilityTypes.Header:
                    return UIAccessibilityTrait.Header;
                case PrisaLixAccessibilityTypes.Link:
                    return UIAccessibilityTrait.Link;
                default:
                    return UIAccessibilityTrait.StaticText;
            }
        }
    }
}
