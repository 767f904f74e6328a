using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        /// <summary>
        /// Adds the button to the screen's view and pins it to the bottom, left and right edges,
        /// inset by the margin.
        /// </summary>
        protected void AttachButtonToBottomGuideAllSides(UIButton button, nfloat margin)
        {
            View.AddSubview(button);
            button.TranslatesAutoresizingMaskIntoConstraints = false;
            View.AddConstraints(button.AtLeftOf(View, margin), button.AtRightOf(View, margin), button.AtBottomOf(View, margin));
        }
    }
}
