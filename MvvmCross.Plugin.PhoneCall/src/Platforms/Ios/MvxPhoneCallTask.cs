/*
 * Places phone calls on iOS by asking the shared application to open a tel: URL built from the
 * number.
 */
using MvvmCross.Platforms.Ios;

using UIKit;

namespace MvvmCross.Plugin.PhoneCall.Platforms.Ios
{
    public sealed class MvxPhoneCallTask
        : MvxIosTask
        , IMvxPhoneCallTask
    {
        public void MakePhoneCall(string name, string number)
        {
            // The number is concatenated unchanged after the tel: scheme.
            UIApplication.SharedApplication.OpenUrl(
                new Foundation.NSUrl(@"tel:" + number));
        }
    }
}
