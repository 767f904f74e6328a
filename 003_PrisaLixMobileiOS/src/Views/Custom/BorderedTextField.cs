using System;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Padded text field with its own top and bottom border layers, following the IBorderedView
    /// pattern.
    /// </summary>
    public sealed class BorderedTextField : PaddedTextField, IBorderedView
    {
        private bool _useTopBorder;
        private bool _useBottomBorder;
        private UIColor _orderColor;

        public CoreAnimation.CALayer TopBorderLayer;

        /// <summary>
        /// Fully qualified CALayer, because this file does not import CoreAnimation.
        /// </summary>
        public CoreAnimation.CALayer BottomBorderLayer;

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

        /// <summary>
        /// Sealed, so subclasses cannot override how the borders are laid out.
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
