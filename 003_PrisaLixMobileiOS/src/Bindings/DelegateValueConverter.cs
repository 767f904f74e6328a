using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Bindings
{
    /// <summary>
    /// A one-way value converter that runs the function it is given.
    /// </summary>
    public sealed class DelegateValueConverter<TFrom, TTo> : MvxValueConverter<TFrom, TTo>
    {
        private readonly Func<TFrom, TTo> _convert;

        public DelegateValueConverter(Func<TFrom, TTo> convert)
        {
            _convert = convert;
        }

        protected override TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture) => _convert(value);
    }
}
