using System;
using System.Runtime.CompilerServices;
using CoreAnimation;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using PrisaLix.Mobile.iOS.Views.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// General bordered container that supports all four sides. ButtonWithImage, LabelWithRightIcon
    /// and TwoLineButtonWithImage build on it.
    /// </summary>
    public class BorderedView : BaseView, IBorderedView
    {
        public CALayer TopBorderLayer;

        public CALayer BottomBorderLayer;

        public CALayer LeftBorderLayer;

        public CALayer RightBorderLayer;

        private bool _useTopBorder;

        private bool _useBottomBorder;

        private bool _useLeftBorder;

        private bool _useRightBorder;

        /// <summary>
        /// Held as its own flag, apart from the four side flags.
        /// </summary>
        private bool _useAllBorders;

        private UIColor _borderColor;

        public bool UseTopBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool UseBottomBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool UseLeftBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool UseRightBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Write-only like the other border switches; nothing can read the chosen sides back
        /// through these properties.
        /// </summary>
        public bool UseAllBorders
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public UIColor BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat BorderHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateLayout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BorderedView()
        {
        }

        /// <summary>
        /// Sealed, so derived buttons and labels all share one layout path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void LayoutSubviews()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorders()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorderColors()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateBorderSizes()
        {
        }

        /// <summary>
        /// The layer is passed by ref so this method can replace the caller's field, not just a
        /// local copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBorder(ref CALayer border, bool use)
        {
        }

        /// <summary>
        /// Also takes the layer by ref, matching SetBorder, so the same field reference is used in
        /// both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBorderColor(ref CALayer border)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTopBorderSize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBottomBorderSize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLeftBorderSize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRightBorderSize()
        {
        }
    }
}
