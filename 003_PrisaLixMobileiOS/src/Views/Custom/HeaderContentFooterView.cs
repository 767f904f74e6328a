using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A vertical stack of three sections: headers on top, then contents, then footers, each
    /// section in the order its views were added.
    /// </summary>
    public sealed class HeaderContentFooterView : UIStackView
    {
        private int _headers;
        private int _contents;

        public HeaderContentFooterView()
        {
            Axis = UILayoutConstraintAxis.Vertical;
        }

        public void AddHeader(UIView view)
        {
            InsertArrangedSubview(view, (nuint)_headers);
            _headers++;
        }

        public void AddContent(UIView view)
        {
            InsertArrangedSubview(view, (nuint)(_headers + _contents));
            _contents++;
        }

        public void AddFooter(UIView view)
        {
            AddArrangedSubview(view);
        }
    }

    /// <summary>
    /// Three lines of text under each other, the first the most prominent.
    /// </summary>
    public sealed class HeaderContentView : UIStackView
    {
        public readonly UILabel PrimaryText = new UILabel { Lines = 0, TextAlignment = UITextAlignment.Center };
        public readonly UILabel SecondaryText = new UILabel { Lines = 0, TextAlignment = UITextAlignment.Center };
        public readonly UILabel TertiaryText = new UILabel { Lines = 0, TextAlignment = UITextAlignment.Center };

        public HeaderContentView()
        {
            Axis = UILayoutConstraintAxis.Vertical;
            AddArrangedSubview(PrimaryText);
            AddArrangedSubview(SecondaryText);
            AddArrangedSubview(TertiaryText);
        }
    }
}
