using System;
using System.Runtime.CompilerServices;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Padded label that carries its own top and bottom borders, so it can work without a
    /// BorderedView around it.
    /// </summary>
    public sealed class WhiteBackgroundLabel : PaddedLabel, IBorderedView
    {
        public CALayer TopBorderLayer;
        public CALayer BottomBorderLayer;

        private bool _useTopBorder;
        private bool _useBottomBorder;
        /// <summary>
        /// The field is named _orderColor and backs BorderColor.
        /// </summary>
        private UIColor _orderColor;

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
        public WhiteBackgroundLabel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhiteBackgroundLabel(string accessibilityID)
        {
        }

        /// <summary>
        /// Sealed, so the border layout cannot be overridden further down.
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
    }
}
