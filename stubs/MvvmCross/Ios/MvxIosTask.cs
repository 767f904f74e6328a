// Stand-in for MvvmCross (not served here): the base of the iOS plugin tasks, which hand URLs to
// the system (UIApplication.OpenUrl).
using Foundation;
using UIKit;

namespace MvvmCross.Platforms.Ios
{
    public class MvxIosTask
    {
        protected bool DoUrlOpen(NSUrl url) => UIApplication.SharedApplication.OpenUrl(url);
    }
}
