using System;
using System.ComponentModel;
using System.Linq.Expressions;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Converters;
using MvvmCross.Localization;
using PrisaLix.Mobile.Core.Converters;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Fluent binding description extensions.
    /// </summary>
    public static class FluentBindingDescriptionExtensions
    {
        /// <summary>
        /// Applies the Title Case converter.
        /// </summary>
        public static IMvxFluentBindingDescription<TTarget, TSource> TitleCase<TTarget, TSource>(
            this IMvxFluentBindingDescription<TTarget, TSource> fluentBinding)
            where TTarget : class
            where TSource : IMvxLocalizedTextSourceOwner =>
            fluentBinding.WithConversion(MyAccountConverter.StringTitleCase);

        /// <summary>
        /// Applies the Non Breaking Whitespace converter to the specified text.
        /// </summary>
        public static IMvxFluentBindingDescription<TTarget, TSource> NbSpace<TTarget, TSource>(
            this IMvxFluentBindingDescription<TTarget, TSource> fluentBinding)
            where TTarget : class
            where TSource : IMvxLocalizedTextSourceOwner =>
            fluentBinding.WithConversion(MyAccountConverter.StringNonBreakingSpace);

        /// <summary>
        /// Binds to.
        /// </summary>
        public static IMvxFluentBindingDescription<TTarget, TSource> BindTo<TTarget, TSource, TProp>(
            this IMvxFluentBindingDescription<TTarget, TSource> fluentBinding,
            Expression<Func<TSource, TProp>> property)
            where TTarget : class
            where TSource : INotifyPropertyChanged =>
            fluentBinding.To(property);

        /// <summary>
        /// Applies the localization converter.
        /// </summary>
        public static IMvxFluentBindingDescription<TTarget, TSource> Translate<TTarget, TSource>(
            this IMvxFluentBindingDescription<TTarget, TSource> fluentBinding)
            where TTarget : class
            where TSource : IMvxLocalizedTextSourceOwner =>
            fluentBinding.WithConversion(MvxLanguageConverter.ConverterName);
    }
}
