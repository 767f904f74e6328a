using System.Runtime.CompilerServices;
using System.Windows.Input;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Tappable panel with an image and a padded title. It inherits its border handling from
    /// BorderedView.
    /// </summary>
    public sealed class ButtonWithImage : BorderedView
    {
        /// <summary>
        /// Readonly, so these subviews can be assigned only in a constructor and stay the same
        /// instance for the view's lifetime.
        /// </summary>
        public readonly PaddedLabel TitleLabel;
        public readonly UIImageView ImageView;

        private readonly UIGestureRecognizer ButtonGesture; 

        private ICommand clickCommand;
        private string _imageFileName;

        /// <summary>
        /// Write-only; the command can be set, for example by a binding, but not read back through
        /// this property.
        /// </summary>
        public ICommand ClickCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonWithImage()
        {
        }

        /// <summary>
        /// Overload that takes an accessibility identifier, so UI tests can find this button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonWithImage(string accessibilityID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void RemoveFromSuperview()
        {
        }

        public string ImageFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Write-only alternative to ImageFileName that takes an image that is already loaded.
        /// </summary>
        public UIImage Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTap()
        {
        }
    }
}
