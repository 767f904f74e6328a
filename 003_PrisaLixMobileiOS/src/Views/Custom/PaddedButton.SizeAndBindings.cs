using System.Windows.Input;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class PaddedButton
    {
        private PaddedButtonStyle _buttonStyle;
        private PaymentSponsorView _promoSponsor;

        /// <summary>
        /// A white button with a blue title and border.
        /// </summary>
        public static PaddedButton SecondaryButton(string text) => new PaddedButton(SecondaryButtonStyle.Instance, text);

        /// <summary>
        /// A button with the given space between its edges and its title.
        /// </summary>
        public PaddedButton(Padding padding)
            : this()
        {
            ContentEdgeInsets = new UIEdgeInsets(padding.Top, padding.Left, padding.Bottom, padding.Right);
        }

        /// <summary>
        /// The title, as bindings name it.
        /// </summary>
        public new string Title
        {
            get => CurrentTitle;
            set => Text = value;
        }

        public ICommand ClickCommand
        {
            get => ButtonClickCommand;
            set => ButtonClickCommand = value;
        }

        public bool Visible
        {
            get => !Hidden;
            set => Hidden = !value;
        }

        /// <summary>
        /// The button itself, for bindings to its taps.
        /// </summary>
        public UIButton InnerButton => this;

        public nfloat PreferredWidth
        {
            set => WidthAnchor.ConstraintEqualTo(value).Active = true;
        }

        public nfloat PreferredHeight
        {
            set => HeightAnchor.ConstraintEqualTo(value).Active = true;
        }

        public nfloat TopPadding
        {
            set => ContentEdgeInsets = new UIEdgeInsets(value, ContentEdgeInsets.Left, ContentEdgeInsets.Bottom, ContentEdgeInsets.Right);
        }

        public nfloat BottomPadding
        {
            set => ContentEdgeInsets = new UIEdgeInsets(ContentEdgeInsets.Top, ContentEdgeInsets.Left, value, ContentEdgeInsets.Right);
        }

        /// <summary>
        /// The space around the button in the stack it is in.
        /// </summary>
        public UIEdgeInsets StackLayoutMargins
        {
            get => LayoutMargins;
            set => LayoutMargins = value;
        }

        /// <summary>
        /// Gives the button the font and title colour of the style.
        /// </summary>
        public Style StyleId
        {
            set => Style = value;
        }

        /// <summary>
        /// How the button sits in its container, set through nested initializers.
        /// </summary>
        public PaddedButtonStyle ButtonStyle => _buttonStyle ??= new PaddedButtonStyle(this);

        public string BindClick() => "TouchUpInside";

        public string TouchUpInsideCommand() => "TouchUpInside";

        public string BindName() => nameof(AccessibilityIdentifier);

        /// <summary>
        /// Shows the payment provider's logo under the title.
        /// </summary>
        public void ShowPromoSponsor()
        {
            if (_promoSponsor == null)
            {
                _promoSponsor = new PaymentSponsorView();
                AddSubview(_promoSponsor);
            }
            _promoSponsor.Hidden = false;
        }

        public void HidePromoSponsor()
        {
            if (_promoSponsor != null)
                _promoSponsor.Hidden = true;
        }
    }

    /// <summary>
    /// How a PaddedButton sits in its container: filling its width, flat (no background or
    /// border) and with margins around it.
    /// </summary>
    public sealed class PaddedButtonStyle
    {
        private readonly PaddedButton _button;
        private bool _fillContainer;

        public PaddedButtonStyle(PaddedButton button)
        {
            _button = button;
        }

        public bool FillContainer
        {
            get => _fillContainer;
            set
            {
                _fillContainer = value;
                _button.HorizontalAlignment = value ? UIControlContentHorizontalAlignment.Fill : UIControlContentHorizontalAlignment.Center;
            }
        }

        public bool IsFlat
        {
            set
            {
                if (value)
                {
                    _button.BackgroundColor = UIColor.Clear;
                    _button.ShowBorder = false;
                }
            }
        }

        public bool IsAccessibilityElement
        {
            get => _button.IsAccessibilityElement;
            set => _button.IsAccessibilityElement = value;
        }

        /// <summary>
        /// The margins around the button, as its layout margins.
        /// </summary>
        public Thickness ContainerViewMargins { get; set; } = new Thickness();
    }
}
