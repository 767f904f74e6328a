/*
 * Row with a white-background label on the left and a 24-point icon from the app bundle on the
 * right, built on BorderedView so edge lines can be added.
 */
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class LabelWithRightIcon : BorderedView
    {
        public WhiteBackgroundLabel Label;
        public UIImageView IconImageView;

        private string _labelText;
        private string _imageTitle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelWithRightIcon(string labelText, string imageTitle)
        {
            _labelText = labelText;
            _imageTitle = imageTitle;
            // Label and IconImageView stay null until init runs here.
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init()
        {
            CreateView();
            CreateConstraints();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateView()
        {
            Label = new WhiteBackgroundLabel { Text = _labelText };
            // The icon is loaded once from the name given to the constructor; a later change means
            // setting IconImageView.Image.
            IconImageView = new UIImageView(UIImage.FromBundle(_imageTitle)) { ContentMode = UIViewContentMode.ScaleAspectFit };
            AddSubviews(Label, IconImageView);
            this.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
            // The label spans the full height, 16 in from the left and 8 short of the icon, whose
            // right edge is 16 in.
            this.AddConstraints(
                Label.AtLeftOf(this, 16),
                Label.AtTopOf(this),
                Label.AtBottomOf(this),
                Label.ToLeftOf(IconImageView, 8),
                IconImageView.AtRightOf(this, 16),
                IconImageView.WithSameCenterY(this),
                IconImageView.Width().EqualTo(24),
                IconImageView.Height().EqualTo(24));
        }
    }
}
