/*
 * A UIButton that keeps its own copies of title colour, font, underline, letter spacing and
 * background, so attributed titles and enabled-state changes can be rebuilt from them. The public
 * theme methods set content insets and call private style helpers. Every helper ends in
 * UpdateButtonStyle, which sets insets, state title colours, border colour, underline and corner
 * rounding. Text is cleaned of a few HTML entities and break tags before it becomes an attributed
 * title. Toggling Enabled can move the background between a disabled colour and the primary
 * colour.
 */
using System;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Style;
using Foundation;
using UIKit;

// ReSharper disable PossibleNullReferenceException

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Custom button with padding and theme support
    /// </summary>
    public sealed partial class PaddedButton : UIButton
    {
        /// <summary>
        /// These stored values are read only when UpdateText builds a title. Changing them
        /// afterwards does not redraw a title that is already set, so set them before Text.
        /// </summary>
        private NSUnderlineStyle _underlineStyle;
        private float? _letterSpacing;
        private UIColor _titleColor;
        private UIFont _font;
        private UIColor _bgColor;
        private UIColor _borderColor;
        private UIStringAttributes _customAttributes;
        private bool _changeDisabledBackgroundColor;

        public NSUnderlineStyle UnderlineStyle
        {
            set
            {
                // Every setter in this class returns early when Layer is null, leaving the stored
                // value unchanged.
                if (Layer == null) return;
                _underlineStyle = value;
            }
        }

        public float? LetterSpacing
        {
            set
            {
                if (Layer == null) return;
                _letterSpacing = value;
            }
        }

        public bool HasRoundCorners
        {
            set
            {
                if (Layer == null) return;

                // The radius comes from the button style when true and is 0 otherwise. Masking is
                // turned on in both cases.
                Layer.CornerRadius = value ? (float)(MobileStyle.Button.CornerRadius) : 0.0f;
                Layer.MasksToBounds = true;
            }
        }

        public bool HasShadow
        {
            set
            {
                if (Layer == null) return;

                // True gives a border in the disabled-button colour and false a clear one. Either
                // way the border is 2 points wide, and the shadow radius and opacity are set to 4
                // and 0.3.
                Layer.BorderColor = value ? MobileStyle.Button.BorderWhenButtonIsDisabledColor.CGColor : UIColor.Clear.CGColor;
                Layer.BorderWidth = 2;

                Layer.ShadowRadius = 4;
                Layer.ShadowOpacity = 0.3f;
            }
        }

        public UIColor TitleColor
        {
            get => _titleColor;
            set
            {
                if (Layer == null) return;

                _titleColor = value;

                // Highlighted uses the title colour at 70% alpha. Disabled always uses the
                // disabled hex colour at 70% alpha, whatever the title colour is.
                SetTitleColor(_titleColor, UIControlState.Normal);
                SetTitleColor(_titleColor?.ColorWithAlpha(0.7f), UIControlState.Highlighted);
                SetTitleColor(UIHelper.ColorFromHex(DisabledColorHex)?.ColorWithAlpha(0.7f), UIControlState.Disabled);
            }
        }

        public sealed override UIFont Font
        {
            set
            {
                if (Layer == null) return;

                _font = value;
                // Kept for UpdateText and applied to the title label straight away.
                TitleLabel.Font = _font;
            }
        }

        public sealed override UIColor BackgroundColor
        {
            set
            {
                if (Layer == null) return;

                // Stored in _bgColor as well as being passed to UIKit.
                _bgColor = value;
                base.BackgroundColor = value;
            }
        }

        public UIColor BorderColor
        {
            set
            {
                if (Layer == null) return;

                _borderColor = value;
            }
        }

        public bool ShowBorder { private get; set; }

        public UIStringAttributes CustomAttributes
        {
            set
            {
                if (Layer == null) return;

                _customAttributes = value;
            }
        }

        public bool ChangeDisabledBackgroundColor
        {
            set
            {
                if (Layer == null) return;

                // When true, disabling the button paints the disabled background colour; see
                // Enabled.
                _changeDisabledBackgroundColor = value;
            }
        }

        public UIColor TextColor
        {
            set
            {
                if (Layer == null) return;

                // Unlike TitleColor, this changes only the Normal-state colour.
                _titleColor = value;
                SetTitleColor(value, UIControlState.Normal);
            }
        }

        public string Text
        {
            set
            {
                if (Layer == null) return;

                UpdateText(value);
            }
        }

        public UIImage Icon
        {
            set
            {
                if (Layer == null) return;

                UpdateIcon(value);
            }
        }

        public PaddedButton()
        {
        }

        public PaddedButton(string accessibilityIdentifier)
        {
            SetAccessibilityIdentifier(accessibilityIdentifier);
        }

        private void UpdateText(string text)
        {
            // Tabs are removed and null becomes empty. For example, "A&amp;B<br />C" becomes
            // "A&B", a line break, then "C".
            string strippedText = (text ?? string.Empty).Replace("\t", "").Replace("<br />", "\n").Replace("&amp;", "&").Replace("&nbsp", " ").Replace("&#x2022;", "•");
            // Colour and font come from the stored fields, so they must be set before Text to
            // appear in the title.
            var stringAttributes = new UIStringAttributes { ForegroundColor = _titleColor, Font = _font };

            // Non-empty text gets the stored underline and kerning, with kerning 0 when no letter
            // spacing is set. Empty text is replaced by a single space, so the Normal state still
            // gets an attributed title.
            if (!string.IsNullOrEmpty(strippedText))
            {
                stringAttributes.UnderlineStyle = _underlineStyle;
                stringAttributes.KerningAdjustment = _letterSpacing ?? 0;
                SetAttributedTitle(new NSAttributedString(strippedText, stringAttributes), UIControlState.Normal);
            }

            if (string.IsNullOrEmpty(strippedText))
                SetAttributedTitle(new NSMutableAttributedString(" "), UIControlState.Normal);
        }

        private void UpdateIcon(UIImage icon)
        {
            // A null icon leaves the current image in place.
            if (icon == null)
                return;

            SetImage(icon, UIControlState.Normal);
        }

        private void SetAccessibilityIdentifier(string accessibilityIdentifier)
        {
            // A null identifier keeps whatever identifier the button already has.
            if (accessibilityIdentifier != null)
                AccessibilityIdentifier = accessibilityIdentifier;
        }

        private void UpdateContentInsets(UIEdgeInsets contentInsets)
        {
            ContentEdgeInsets = contentInsets;
        }

        public void UseBlueTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseBlueBackgroundTheme(MobileStyle.Button.ButtonSpacing);
        }

        public void UseRedTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseRedBackgroundTheme(MobileStyle.Button.ButtonSpacing);
        }

        public void UseClearBackgroundTheme(UIColor titleColor = null, bool showBorder = false)
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseClearBackgroundTheme(MobileStyle.Button.ButtonSpacing, titleColor, showBorder);
        }

        public void UseLargeClearBackgroundTheme(UIColor titleColor = null, bool showBorder = false)
        {
            UpdateContentInsets(MobileStyle.Button.LargeButtonSpacing);
            UseClearBackgroundTheme(MobileStyle.Button.LargeButtonSpacing, titleColor, showBorder);
        }

        public void UseLargerClearBackgroundTheme(UIColor titleColor = null, bool showBorder = false)
        {
            UpdateContentInsets(MobileStyle.Button.LargerButtonSpacing);
            UseClearBackgroundTheme(MobileStyle.Button.LargerButtonSpacing, titleColor, showBorder);
        }

        public void UseWhiteBackgroundTheme(UIColor titleColor = null, UIColor borderColor = null)
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseWhiteBackgroundTheme(MobileStyle.Button.ButtonSpacing, titleColor, borderColor);
        }

        public void UseLargeWhiteBackgroundTheme(UIColor titleColor = null, UIColor borderColor = null)
        {
            UpdateContentInsets(MobileStyle.Button.LargeButtonSpacing);
            UseWhiteBackgroundTheme(MobileStyle.Button.LargeButtonSpacing, titleColor, borderColor);
        }

        public void UseLargeWhiteBackgroundWithGreyTitleAndBorderTheme()
        {
            UpdateContentInsets(MobileStyle.Button.LargeButtonSpacing);
            UpdateButtonStyle(MobileStyle.Button.LargeButtonSpacing, MobileStyle.BaseTheme.LightTextColor, true, MobileStyle.BaseTheme.LightTextColor);
        }

        /// <summary>
        /// The blue and red outline themes both use a white title and clear the layer's border
        /// colour. Neither sets a background.
        /// </summary>
        public void UseBlueOutlineTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseOutlineTheme(UIColor.White);
        }

        public void UseRedOutlineTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseOutlineTheme(UIColor.White);
        }

        public void UseWhiteOutlineTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseOutlineTheme(MobileStyle.Button.OutlineWhiteButtonColor);
        }

        public void UseRedNoOutlineTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseNoOutlineTheme(MobileStyle.BaseTheme.RedPrimaryButtonColor);
        }

        public void UseWhiteLinkTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseLinkTheme();
        }

        public void UseBlueLinkTheme()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
            UseLinkTheme(UIColor.Blue);
        }

        private void UpdateButtonStyle(UIEdgeInsets contentInsets, UIColor titleColor = null, bool roundCorners = true,
            UIColor borderColor = null)
        {
            // A null title colour falls back to the default button text colour.
            titleColor = titleColor ?? MobileStyle.Button.DefaultTextColor;

            ContentEdgeInsets = contentInsets;
            // Goes through the TitleColor setter, so the Highlighted and Disabled colours are set
            // too.
            TitleColor = titleColor;
            _titleColor = titleColor;
            // A null border colour clears the layer's border colour.
            Layer.BorderColor = borderColor?.CGColor;
            // The underline is reset to none for every theme; UseLinkTheme turns it back on after
            // this call.
            UnderlineStyle = NSUnderlineStyle.None;
            // Every theme in this class passes true or leaves the default, so all of them end with
            // rounded corners.
            HasRoundCorners = roundCorners;
        }

        private void UseBackgroundTheme(UIEdgeInsets contentInsets, UIColor titleColor = null, UIColor borderColor = null)
        {
            UpdateButtonStyle(contentInsets, titleColor, true, borderColor);
            ChangeDisabledBackgroundColor = true;
        }


        private void UseBackgroundTheme(UIEdgeInsets contentInsets, UIColor titleColor = null, bool showBorder = false)
        {
            UpdateButtonStyle(contentInsets, titleColor, true);
            ShowBorder = showBorder;
            ChangeDisabledBackgroundColor = true;
        }

        private void UseClearBackgroundTheme(UIEdgeInsets contentInsets, UIColor titleColor = null, bool showBorder = false)
        {
            UpdateButtonStyle(contentInsets, titleColor, true);
            // The clear theme sets no background colour; only the title, insets and border flag
            // change.
            ShowBorder = showBorder;
        }

        private void UseWhiteBackgroundTheme(UIEdgeInsets contentInsets, UIColor titleColor = null, UIColor borderColor = null)
        {
            UpdateButtonStyle(contentInsets, titleColor, true, borderColor);
        }

        private void UseBlueBackgroundTheme(UIEdgeInsets contentInsets, UIColor titleColor = null)
        {
            UpdateButtonStyle(contentInsets, titleColor);
            BackgroundColor = MobileStyle.BaseTheme.PrimaryButtonColor;
            // This is the only helper reached from a public theme that turns on the
            // disabled-background swap.
            ChangeDisabledBackgroundColor = true;
        }

        private void UseRedBackgroundTheme(UIEdgeInsets contentInsets, UIColor titleColor = null)
        {
            UpdateButtonStyle(contentInsets, titleColor);
            BackgroundColor = MobileStyle.BaseTheme.RedPrimaryButtonColor;
        }

        private void UseOutlineTheme(UIColor titleColor)
        {
            UpdateButtonStyle(MobileStyle.Button.ButtonSpacing, titleColor, true);
        }

        private void UseNoOutlineTheme(UIColor titleColor)
        {
            UpdateButtonStyle(MobileStyle.Button.ButtonSpacing, titleColor);
        }

        private void UseLinkTheme(UIColor titleColor = null)
        {
            titleColor = titleColor ?? MobileStyle.HyperLinkColor;

            UpdateButtonStyle(MobileStyle.Button.ButtonSpacing, titleColor);
            // A link has no border width and a clear background. Its single underline only shows
            // on the next Text set.
            Layer.BorderWidth = 0.0f;
            BackgroundColor = UIColor.Clear;
            UnderlineStyle = NSUnderlineStyle.Single;
        }

        public void SetIcon(string name)
        {
            // Template rendering makes the icon take the button's tint colour. If the image is not
            // found, null results, and UpdateIcon ignores it.
            Icon = UIImageHelper.GetImageCapImage(name)?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        }

        /// <summary>
        /// Sets the UX minimum insets for all buttons
        /// </summary>
        public void SetMinimumEdgeInsets()
        {
            UpdateContentInsets(MobileStyle.Button.ButtonSpacing);
        }

        public sealed override bool Enabled
        {
            set
            {
                base.Enabled = value;
                // On enable, white and the disabled colour become the primary colour again. Any
                // other colour is left alone.
                if (value)
                {
                    // Compared by value, so an equal colour held in a different object also
                    // matches.
                    if (UIColor.White.Equals(BackgroundColor))
                        BackgroundColor = UIHelper.ColorFromHex(PrimaryColorHex);
                    else if (UIHelper.ColorFromHex(DisabledColorHex)?.Equals(BackgroundColor) == true)
                        BackgroundColor = UIHelper.ColorFromHex(PrimaryColorHex);
                    // Reapplies the stored colour through TitleColor, restoring all three state
                    // colours.
                    TitleColor = _titleColor;
                }
                else
                {
                    if (_changeDisabledBackgroundColor)
                        BackgroundColor = UIHelper.ColorFromHex(DisabledColorHex);
                    // While disabled, the title is drawn in the same colour as the current
                    // background.
                    SetTitleColor(BackgroundColor, UIControlState.Disabled);
                }
                SetNeedsDisplay();
            }
        }
    }
}
