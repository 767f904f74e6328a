/*
 * Resolves the messaging service on each call and returns its LPSDKIsInitialized flag.
 */
using MvvmCross;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Utilities
{
    public class StorageUtility : IStorageUtility
    {
        public bool WelraRaChatInitialized()
        {
            return Mvx.IoCProvider.Resolve<IWelraRaMessagingService>().LPSDKIsInitialized;
        }
    }
}
