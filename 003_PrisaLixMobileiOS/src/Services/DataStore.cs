using System.Runtime.CompilerServices;
using Foundation;
using PrisaLix.Mobile.Core.Stores;

namespace PrisaLix.Mobile.iOS.Services
{
    public sealed class DataStore : BaseDataStore
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed async void ClearPassword()
        {
            try
            {
                // The value is overwritten with an empty string before the key is removed.
                await Xamarin.Essentials.SecureStorage.SetAsync(DataStoreKeys.LastUsedPassword, string.Empty);
                SecureStorageDataStore.RemoveKey(DataStoreKeys.LastUsedPassword);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
