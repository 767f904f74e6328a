using System;
using System.Runtime.CompilerServices;
using MvvmCross.Binding.Bindings.Target;

namespace PrisaLix.Mobile.Core.Binding
{
    /// <summary>
    /// Binding target that calls a public parameterless method on the target, named by the bound
    /// string.
    /// </summary>
    public sealed class StringMethodBindingTarget : MvxTargetBinding
    {
        public StringMethodBindingTarget(object target) : base(target)
        {
        }

        public override Type TargetType => typeof(string);

        public sealed override void SetValue(object value)
        {
            // Null becomes an empty string, so the check below only sees a null target.
            value = value ?? string.Empty;

            if (Target is var target && target != null && value is var obj && obj != null)
            {
                // Runs on the calling thread, which the binding engine keeps on the UI thread.
                // A non-string value gives a null name here.
                var method = target.GetType().GetMethod(obj as string);

                if (method is var m && m != null)
                {
                    // Invoked with no arguments, so only parameterless methods fit.
                    m.Invoke(target, null);
                }
            }
        }
    }
}
