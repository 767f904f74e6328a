/*
 * Caches a culture resource provider that is taken from the MvvmCross container on first access
 * and kept in a static field afterward.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Interfaces;
using System.Runtime.CompilerServices;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Helpers
{
    public static class BankingHelper
    {
        private static ICultureResourceProvider _cultureResource;

        private static ICultureResourceProvider CultureResource { [MethodImpl(MethodImplOptions.NoInlining)] get => _cultureResource ?? (_cultureResource = Mvx.IoCProvider.Resolve<ICultureResourceProvider>()); }
    }
}
