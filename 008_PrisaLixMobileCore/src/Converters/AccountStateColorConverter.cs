using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps an AccountState to a status colour for binding through the colour plugin.
    /// </summary>
    public sealed class AccountStateColorConverter : MvxColorValueConverter<AccountState>
    {
        /// <summary>
        /// The base constructor takes no arguments, so there is no per-instance colour setup.
        /// </summary>
        public AccountStateColorConverter() : base()
        {
        }
    }
}
