using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a bool to a colour, one for each of the two states.
    /// </summary>
    public sealed class DebitAuthorizedColorValueConverter : MvxColorValueConverter<bool>
    {
        public DebitAuthorizedColorValueConverter() : base()
        {
        }
    }
}
