using MvvmCross;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Managers
{
    /// <summary>
    /// The app's switches; live chat is on once the chat SDK is initialized.
    /// </summary>
    public class ConfigManager : IConfigManager
    {
        public bool WelraRaLiveChatEnabled()
        {
            return Mvx.IoCProvider.Resolve<IWelraRaMessagingService>().LPSDKIsInitialized;
        }
    }
}
