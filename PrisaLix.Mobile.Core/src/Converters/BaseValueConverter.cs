using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Default abstract type for all of our value converters.
    /// </summary>
    public abstract class BaseValueConverter<TFrom, TTo> : MvxValueConverter<TFrom, TTo>
    {
        /// <summary>
        /// Text source for this converter, resolved under the shared localized source name.
        /// </summary>
        public IMvxLanguageBinder LocalizedTextSource { get; }

        protected BaseValueConverter() : base()
        {
            // GetType() returns the concrete subclass, so each converter reads its own text
            // section named after its class. Renaming a subclass changes which resource keys it
            // looks up.
            LocalizedTextSource = new MvxLanguageBinder(
                MyAccountConverter.LocalizedTextSourceName,
                GetType().Name);
        }
    }

    /// <summary>
    /// Default abstract type for our value converters with a typed input value.
    /// </summary>
    public abstract class BaseValueConverter<TFrom> : MvxValueConverter<TFrom>
    {
        /// <summary>
        /// Same per-converter text source as the two-type-argument base.
        /// </summary>
        public IMvxLanguageBinder LocalizedTextSource { get; }

        protected BaseValueConverter() : base()
        {
            // Keyed by the runtime subclass name, as in the other bases.
            LocalizedTextSource = new MvxLanguageBinder(
                MyAccountConverter.LocalizedTextSourceName,
                GetType().Name);
        }
    }

    /// <summary>
    /// Default abstract type for our untyped value converters.
    /// </summary>
    public abstract class BaseValueConverter : MvxValueConverter
    {
        /// <summary>
        /// Same per-converter text source for untyped converters.
        /// </summary>
        public IMvxLanguageBinder LocalizedTextSource { get; }

        protected BaseValueConverter() : base()
        {
            // Keyed by the runtime subclass name, as in the other bases.
            LocalizedTextSource = new MvxLanguageBinder(
                MyAccountConverter.LocalizedTextSourceName,
                GetType().Name);
        }
    }
}
