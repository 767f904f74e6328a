using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    /// <summary>
    /// Short forms for the conversions the payment screens' bindings use.
    /// </summary>
    public static class BindingDescriptionExtensions
    {
        /// <summary>
        /// Binds the opposite of the bound boolean.
        /// </summary>
        public static IMvxFluentBindingDescription<TTarget, TSource> InvertBoolean<TTarget, TSource>(this IMvxFluentBindingDescription<TTarget, TSource> description)
            where TTarget : class
        {
            return description.WithConversion(new MvxInvertedBooleanConversion());
        }
    }
}
