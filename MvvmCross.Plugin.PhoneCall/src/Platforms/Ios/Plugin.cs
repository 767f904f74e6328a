/*
 * Registers the iOS phone call implementation when MvvmCross loads the plugin.
 */
using MvvmCross.Plugin.PhoneCall.Platforms.Ios;

namespace MvvmCross.Plugin.PhoneCall.Platforms.Ios
{
    [MvxPlugin]
    public sealed class Plugin
        : MvvmCross.Plugin.IMvxPlugin
    {
        public void Load() {
            // Later resolutions of IMvxPhoneCallTask construct the iOS MvxPhoneCallTask.
            MvvmCross.Mvx.IoCProvider.RegisterType<IMvxPhoneCallTask, MvxPhoneCallTask>();
        }
    }
}
