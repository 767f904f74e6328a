/*
 * Binds an int percentage to a UIStackView. Each value that is set clears the stack and adds one
 * bar-style progress view, whose progress is the percentage divided by 100.
 */
using MvvmCross.Binding.Bindings.Target;
using UIKit;

namespace PrisaLix.Mobile.iOS.Bindings
{
    /// <summary>
    /// Fills a stack with one progress bar showing the bound whole percentage.
    /// </summary>
    public sealed class UIStackViewProgressTargetBinding : MvxConvertingTargetBinding
    {
        public UIStackViewProgressTargetBinding(UIStackView target)
            : base(target)
        {
        }

        public override System.Type TargetType => typeof(int);

        protected override sealed void SetValueImpl(object target, object value)
        {
            var stack = (UIStackView)target;
            // Taking a view out of the arranged list leaves it in the view hierarchy, so each old
            // bar is also removed from its superview.
            foreach (var bar in stack.ArrangedSubviews)
            {
                stack.RemoveArrangedSubview(bar);
                bar.RemoveFromSuperview();
            }
            // A null or non-int value shows as 0. For example, 50 gives Progress 0.5 and the
            // accessibility value "50%".
            var percentage = value is int whole ? whole : 0;
            stack.AddArrangedSubview(new UIProgressView(UIProgressViewStyle.Bar) { Progress = percentage / 100f, AccessibilityValue = $"{percentage}%" });
        }
    }
}
