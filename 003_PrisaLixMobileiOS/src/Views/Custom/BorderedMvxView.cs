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
    /// Bordered panel for MvvmCross-bound content; it shares the IBorderedView members with
    /// BorderedView, WhiteBackgroundLabel and BorderedTextField, but offers only top and bottom
    /// borders.
    /// </summary>
    public class BorderedMvxView : BaseView, IBorderedView
    {
        private UIColor _orderColor;

        private bool _useBottomBorder;

        private bool _useTopBorder;

        /// <summary>
        /// Public so callers can reach the border layers directly; each layer is null until
        /// something assigns it.
        /// </summary>
        public CALayer BottomBorderLayer;

        public CALayer TopBorderLayer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BorderedMvxView()
        {
        }

        /// <summary>
        /// Write-only: there is no getter, so neither callers nor bindings can read this value
        /// back.
        /// </summary>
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
        /// Sealed, so subclasses cannot change how layout is done here; they can only add to other
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void LayoutSubviews()
        {
        }
    }
}
