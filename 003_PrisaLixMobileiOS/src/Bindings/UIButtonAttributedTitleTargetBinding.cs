/*
 * Lets a binding set a button's title from an NSAttributedString. The declared target type tells
 * the converting binding what to convert source values into. Each value becomes the title for the
 * normal state, but only when the target is a UIButton.
 */
using System.Runtime.CompilerServices;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using UIKit;

namespace PrisaLix.Mobile.iOS.Bindings
{
    public sealed class UIButtonAttributedTitleTargetBinding : MvxConvertingTargetBinding
    {
        public UIButtonAttributedTitleTargetBinding(UIButton target)
            : base(target)
        {
        }

        public override System.Type TargetType => typeof(NSAttributedString);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void SetValueImpl(object target, object value)
        {
            if (target is UIButton uiButton)
            {
                uiButton.SetAttributedTitle((NSAttributedString)value, UIControlState.Normal);
            }
        }
    }
}
