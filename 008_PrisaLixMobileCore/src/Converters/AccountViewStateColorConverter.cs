using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a DashboardAccountViewState to a colour for binding through the colour plugin.
    /// </summary>
    public sealed class AccountViewStateColorConverter : MvxColorValueConverter<DashboardAccountViewState>
    {
        public AccountViewStateColorConverter() : base()
        {
        }
    }
}
