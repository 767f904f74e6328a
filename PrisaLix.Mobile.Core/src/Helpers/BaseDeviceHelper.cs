/*
 * Serves as the base for platform device helpers. Subclasses supply the device id and SHA-256
 * hashing. The base lazily resolves the data store and culture resources from the MvvmCross
 * container, and opens links in the system browser.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Helpers
{
    public abstract class BaseDeviceHelper
    {
        private IDataStore _dataStore;

        /// <summary>
        /// Resolved on the first read and cached per instance, so IDataStore must be registered in
        /// the container before then.
        /// </summary>
        protected IDataStore DataStore { [MethodImpl(MethodImplOptions.NoInlining)] get => _dataStore ?? (_dataStore = Mvx.IoCProvider.Resolve<IDataStore>()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract string GetDeviceIdFromInstanceID();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract string ComputeSha256Hash(string rawData);

        private static ICultureResourceProvider _cultureResource;

        /// <summary>
        /// Shared by all instances and subclasses, unlike the per-instance data store.
        /// </summary>
        protected static ICultureResourceProvider CultureResource { [MethodImpl(MethodImplOptions.NoInlining)] get => _cultureResource ?? (_cultureResource = Mvx.IoCProvider.Resolve<ICultureResourceProvider>()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task OpenUrlAsync(string url, BrowserLaunchMode launchMode = BrowserLaunchMode.SystemPreferred)
        {
            await Browser.OpenAsync(url, launchMode);
        }
    }
}
