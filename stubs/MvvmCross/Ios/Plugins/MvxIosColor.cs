// Stand-in for MvvmCross (not served here): the color plugin's iOS side; color converters give a
// UIColor once the iOS setup registers it.
using MvvmCross.Plugin.Color;
using UIKit;

namespace MvvmCross.Plugin.Color.Platforms.Ios
{
    public class MvxIosColor : IMvxNativeColor
    {
        public object ToNative(System.Drawing.Color color)
            => UIColor.FromRGBA(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f);
    }
}
