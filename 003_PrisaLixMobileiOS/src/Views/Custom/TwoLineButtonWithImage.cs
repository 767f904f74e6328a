using System.Runtime.CompilerServices;
using System.Collections.Generic;

using System.Windows.Input;
using Foundation;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Bordered button with a title, an optional caption line and an image.
    /// </summary>
    public sealed class TwoLineButtonWithImage : BorderedView
    {
        public readonly UILabel TitleLabel;
        public readonly UILabel CaptionLabel;
        public readonly UIImageView ImageView;

        private readonly UIGestureRecognizer ButtonGesture; 

        private bool _showCaption;

        /// <summary>
        /// Two prepared constraint sets, one for each caption state, so switching ShowCaption swaps
        /// whole sets instead of editing single constraints.
        /// </summary>
        private List<FluentLayout> _constraintsWithCaption;
        private List<FluentLayout> _constraintsWithNoCaption;

        private ICommand clickCommand;

        /// <summary>
        /// Write-only flag; ShowHideCaption is the method that changes the layout to match it.
        /// </summary>
        public bool ShowCaption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public ICommand ClickCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TwoLineButtonWithImage()
        {
        }

        /// <summary>
        /// Separate accessibility identifiers for the button, its title and its value label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TwoLineButtonWithImage(string thisAccessibilityID,
                                      string titleAccessibilityID,
                                      string valueAccessibilityID)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHideCaption()
        {
        }
    }
}
