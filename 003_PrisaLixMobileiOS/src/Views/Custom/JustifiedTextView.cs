using System;
using System.IO;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A read-only text, justified or left aligned, read from a file of the app; it can leave its
    /// scrolling to the screen's scroll views.
    /// </summary>
    public sealed class JustifiedTextView : UIView
    {
        public const UITextAlignment ALIGN_CENTER = UITextAlignment.Center;

        public readonly UITextView Content = new UITextView
        {
            Editable = false,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };

        private UIScrollView[] _scrollViews = new UIScrollView[0];

        public JustifiedTextView(nfloat leftPadding, nfloat rightPadding, bool justified, string textPath)
        {
            Content.TextAlignment = justified ? UITextAlignment.Justified : UITextAlignment.Left;
            var path = Path.IsPathRooted(textPath) ? textPath : Path.Combine(AppContext.BaseDirectory, textPath);
            Content.Text = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
            AddSubview(Content);
            Content.TopAnchor.ConstraintEqualTo(TopAnchor).Active = true;
            Content.BottomAnchor.ConstraintEqualTo(BottomAnchor).Active = true;
            Content.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, leftPadding).Active = true;
            Content.TrailingAnchor.ConstraintEqualTo(TrailingAnchor, -rightPadding).Active = true;
        }

        /// <summary>
        /// The text stops scrolling on its own; the given scroll views scroll it with the page.
        /// </summary>
        public void BindScrollView(UIScrollView[] scrollViews)
        {
            _scrollViews = scrollViews ?? new UIScrollView[0];
            Content.ScrollEnabled = _scrollViews.Length == 0;
        }
    }
}
