/*
 * Holds one LocalDataCache and one BannerMessagesCache, both created with it and never replaced.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class DataCache
    {
        public LocalDataCache LocalDataCache { get; } = new LocalDataCache();

        public BannerMessagesCache BannerMessages { get; } = new BannerMessagesCache();
    }
}
