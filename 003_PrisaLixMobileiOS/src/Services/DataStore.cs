/*
 * Clears the stored password on iOS. The entry is first overwritten with an empty string in secure
 * storage and then removed through the shared secure storage service.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Stores;

namespace PrisaLix.Mobile.iOS.Services
{
    public sealed partial class DataStore : BaseDataStore
    {
        public DataStore(IDeviceHelper deviceHelper, IDeviceStore deviceStore)
            : base(deviceHelper, deviceStore)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed async void ClearPassword()
        {
            // Being async void, this cannot be awaited by callers, and any exception from either
            // step is caught and dropped.
            try
            {
                await Xamarin.Essentials.SecureStorage.SetAsync(DataStoreKeys.LastUsedPassword, string.Empty);
                SecureStorageService.Remove(DataStoreKeys.LastUsedPassword);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
