using Newtonsoft.Json;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Kept in the device's secure storage, so it outlives the app.
    /// </summary>
    public sealed class PersistentDataCache
    {
        public UsernameAndPasswordViewModel UsernameAndPasswordViewModel
        {
            get => JsonConvert.DeserializeObject<UsernameAndPasswordViewModel>(SecureStorage.GetAsync(nameof(PersistentDataCache)).Result ?? "{}");
            set => SecureStorage.SetAsync(nameof(PersistentDataCache), JsonConvert.SerializeObject(value));
        }
    }
}
