using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Properties;
using PrisaLix.Mobile.Core.ViewModels.Cards;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AccountLinksProvider : IAccountLinksProvider
    {
        #region Fields

        /// <summary>
        /// Injected once and kept for the whole life of the provider; this constructor does no null
        /// check.
        /// </summary>
        private readonly ICultureResourceProvider _cultureResourceProvider;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountLinksProvider(ICultureResourceProvider cultureResourceProvider)
        {
            _cultureResourceProvider = cultureResourceProvider;
        }

        #endregion
    }
}
