/*
 * Exposes FFImageLoading's MvvmCross cached image view as a sealed local type, forwarding each of
 * its three constructors unchanged to the base.
 */
using System;
using CoreGraphics;
using FFImageLoading.Cross;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class CachedImageView : FFImageLoading.Cross.MvxCachedImageView
    {
        public CachedImageView() : base()
        { }

        public CachedImageView(IntPtr handle) : base(handle)
        { }

        public CachedImageView(CGRect frame) : base(frame)
        { }
    }
}
