using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Messages;
using MvvmCross;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Helpers
{
    public static class AlertDialogHelper
    {
        /// <summary>
        /// Resolved on every access, with no caching, unlike the culture providers elsewhere.
        /// </summary>
        private static IMvxLanguageBinder LocalizedTextSource { [MethodImpl(MethodImplOptions.NoInlining)] get => Mvx.IoCProvider.Resolve<IMvxLanguageBinder>(); }
    }
}
