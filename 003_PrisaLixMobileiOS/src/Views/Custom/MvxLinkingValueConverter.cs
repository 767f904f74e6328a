using System.Collections;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// How a collection is linked to the control showing it.
    /// </summary>
    public enum LinkingType
    {
        /// <summary>
        /// The collection is shown as its number of items (one page dot per item).
        /// </summary>
        Condensed
    }

    /// <summary>
    /// Links a collection to a count-driven control such as the page dots.
    /// </summary>
    public sealed class MvxLinkingValueConverter : MvxValueConverter<IEnumerable, nint>
    {
        public LinkingType LinkType { get; set; }

        protected override nint Convert(IEnumerable value, System.Type targetType, object parameter, CultureInfo culture)
            => value?.Cast<object>().Count() ?? 0;
    }
}
