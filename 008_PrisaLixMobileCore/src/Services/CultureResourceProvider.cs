using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Exposes the localised text source used for bindings.
    /// </summary>
    public sealed class CultureResourceProvider : ICultureResourceProvider, IMvxLocalizedTextSourceOwner
    {
        public IMvxLanguageBinder LocalizedTextSource { get; }
    }
}
