using System.Threading.Tasks;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Drops a value cached in the data store, so that the next read asks the server again.
    /// </summary>
    public static class WebCacheManager
    {
        public static Task BustCache<T>(string key) => Mvx.IoCProvider.Resolve<IDataStore>().GetOrCreateAsync(key, () => Task.FromResult(default(T)), true);
    }
}
