/*
 * Lets a binding set a button's title color. Source values are converted to UIColor, the declared
 * target type, and applied only when the target is a UIButton.
 */
using System.Runtime.CompilerServices;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using UIKit;

namespace PrisaLix.Mobile.iOS.Bindings
{
    public sealed class UIButtonTitleColorTargetBinding : MvxConvertingTargetBinding
    {
        public UIButtonTitleColorTargetBinding(UIButton target)
            : base(target)
        {
        }

        public override System.Type TargetType => typeof(UIColor);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void SetValueImpl(object target, object value)
        {
            if (target is UIButton uiButton)
            {
                uiButton.SetTitleColor((UIColor)value, UIControlState.Normal);
                // The highlighted state gets the same color, so the title keeps the bound color
                // while the button is pressed.
                uiButton.SetTitleColor((UIColor)value, UIControlState.Highlighted);
            }
        }
    }
}
