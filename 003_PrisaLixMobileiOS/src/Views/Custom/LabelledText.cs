/*
 * Shows one label inside a bordered view, inset 16 points left and right and pinned to the top and
 * bottom. The properties pass text and colour to the label and switch the inherited bottom border.
 */
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A line of text in a bordered box, with or without a bottom border.
    /// </summary>
    public sealed class LabelledText : BorderedView
    {
        public readonly UILabel Label = new UILabel { TranslatesAutoresizingMaskIntoConstraints = false };

        public LabelledText()
        {
            AddSubview(Label);
            this.AddConstraints(Label.AtLeftOf(this, 16), Label.AtRightOf(this, 16), Label.AtTopOf(this), Label.AtBottomOf(this));
        }

        public string LabelText
        {
            get => Label.Text;
            set => Label.Text = value;
        }

        public UIColor LabelTextColor
        {
            get => Label.TextColor;
            set => Label.TextColor = value;
        }

        public bool IsBottomBorderVisible
        {
            // This has only a setter; the border state is kept in BorderedView.
            set => UseBottomBorder = value;
        }
    }
}
