/*
 * Tappable row with a 24-point image on the left and a padded title label beside it, built on
 * BorderedView so it can show edge lines. A tap recognizer is attached when the view goes into a
 * superview and detached when it is removed, and each tap runs ClickCommand if that command allows
 * execution. The image comes either from a bundle file name or as a ready image.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class ButtonWithImage : BorderedView
    {
        public readonly PaddedLabel TitleLabel;
        public readonly UIImageView ImageView;

        /// <summary>
        /// Made once in the constructor and reused on every attach and detach.
        /// </summary>
        private readonly UIGestureRecognizer ButtonGesture; 

        private ICommand clickCommand;
        private string _imageFileName;

        public ICommand ClickCommand
        {
            get => clickCommand;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { clickCommand = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonWithImage()
        {
            TitleLabel = new PaddedLabel();
            ImageView = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit };
            // The recognizer calls OnTap on each recognized tap.
            ButtonGesture = new UITapGestureRecognizer(OnTap);
            // All readonly parts exist before the base class's Initialize runs.
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonWithImage(string accessibilityID)
            : this()
        {
            AccessibilityIdentifier = accessibilityID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);
            // A null new superview means the view is being taken out, so nothing is attached then.
            if (newsuper != null)
            {
                AddGestureRecognizer(ButtonGesture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void RemoveFromSuperview()
        {
            // Detaching first means the recognizer is gone before the view leaves its superview.
            RemoveGestureRecognizer(ButtonGesture);
            base.RemoveFromSuperview();
        }

        public string ImageFileName
        {
            // Null or empty clears the image instead of asking the bundle for a file with no name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _imageFileName = value; ImageView.Image = string.IsNullOrEmpty(value) ? null : UIImage.FromBundle(value); }
        }

        public UIImage Image
        {
            // Sets the picture directly; the stored file name is left as it was.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ImageView.Image = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            // Touches must reach this view for the tap recognizer to fire.
            UserInteractionEnabled = true;
            AddSubviews(ImageView, TitleLabel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // The title spans the full height, starts 8 after the image, whose left edge is 16 in,
            // and ends 16 from the right: 16 + 24 + 8 = 48 points from the left.
            this.AddConstraints(
                ImageView.AtLeftOf(this, 16),
                ImageView.WithSameCenterY(this),
                ImageView.Width().EqualTo(24),
                ImageView.Height().EqualTo(24),
                TitleLabel.ToRightOf(ImageView, 8),
                TitleLabel.AtTopOf(this),
                TitleLabel.AtBottomOf(this),
                TitleLabel.AtRightOf(this, 16));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTap()
        {
            // With no command, or one whose CanExecute(null) is false, the tap does nothing.
            if (clickCommand != null && clickCommand.CanExecute(null))
            {
                clickCommand.Execute(null);
            }
        }
    }
}
