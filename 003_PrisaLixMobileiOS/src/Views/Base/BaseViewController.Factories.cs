/*
 * Factory helpers that give screens ready-made controls. Create<T> switches off autoresizing-mask
 * translation so the view is ready for explicit constraints. The other factories return the custom
 * views as their constructors leave them, and CreateRoundPaddedButton builds on
 * CreatePaddedButton, adding only round corners.
 */
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        /// <summary>
        /// The standard inset of content from a screen's side edges, in points.
        /// </summary>
        protected const float HorizontalEdgeOffset = 8;

        /// <summary>
        /// Works for any view type with a parameterless constructor. If the flag were left on,
        /// autoresizing would add its own constraints, which would clash with those added later.
        /// </summary>
        protected T Create<T>() where T : UIView, new()
        {
            return new T { TranslatesAutoresizingMaskIntoConstraints = false };
        }

        protected StackView CreateStackView()
        {
            return new StackView();
        }

        protected PaddedLabel CreatePaddedLabel(string text = null)
        {
            return new PaddedLabel { Text = text };
        }

        protected PaddedTextView CreatePaddedTextView()
        {
            return new PaddedTextView();
        }

        protected BorderedTextField CreateTextField()
        {
            return new BorderedTextField(0, null, null);
        }

        protected PaddedButton CreatePaddedButton(string title = null, UIButtonType buttonStyle = UIButtonType.Custom)
        {
            return new PaddedButton { Text = title };
        }

        /// <summary>
        /// A button with round corners, for the main action of a confirmation screen.
        /// </summary>
        protected PaddedButton CreateRoundPaddedButton(string title = null)
        {
            var button = CreatePaddedButton(title);
            button.HasRoundCorners = true;
            return button;
        }

        protected ButtonWithText CreateButtonWithText()
        {
            return new ButtonWithText();
        }

        protected UIImageView CreateGreenCheckImage()
        {
            // The success icon from the app bundle, scaled to fit its frame while keeping its
            // aspect ratio.
            return new UIImageView(UIImage.FromBundle(ImageFileNames.SuccessIcon)) { ContentMode = UIViewContentMode.ScaleAspectFit };
        }
    }
}
