using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Empty space in a stack, as a view of its own so a binding can colour it.
    /// </summary>
    public static class StackSpacerExtensions
    {
        /// <summary>
        /// Appends a spacer of the given height to the stack and returns it.
        /// </summary>
        public static UIView AddSpacer(this UIStackView stack, nfloat height)
        {
            var spacer = new UIView { TranslatesAutoresizingMaskIntoConstraints = false };
            stack.AddArrangedSubview(spacer);
            spacer.HeightAnchor.ConstraintEqualTo(height).Active = true;
            return spacer;
        }

        /// <summary>
        /// The same, in the stack a StackView holds.
        /// </summary>
        public static UIView AddSpacer(this StackView stack, nfloat height) => stack.Stack.AddSpacer(height);
    }
}
