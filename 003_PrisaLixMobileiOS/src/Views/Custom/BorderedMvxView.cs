/*
 * Base view that can draw a line along its top and bottom edges as extra layers on its own layer.
 * Flags choose which lines exist, BorderColor paints them and BorderHeight sizes them; each setter
 * re-runs only the steps it affects. LayoutSubviews re-sizes the lines whenever the view is laid
 * out, so they track its width and height.
 */
using System;
using System.Runtime.CompilerServices;
using CoreAnimation;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Views.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public class BorderedMvxView : BaseView, IBorderedView
    {
        /// <summary>
        /// Colour for both border layers, light grey unless BorderColor is set; null leaves the
        /// layers without a background colour.
        /// </summary>
        private UIColor _orderColor;

        /// <summary>
        /// Thickness in points of each border line.
        /// </summary>
        private nfloat _borderHeight = 1;

        private bool _useBottomBorder;

        private bool _useTopBorder;

        public CALayer BottomBorderLayer;

        public CALayer TopBorderLayer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BorderedMvxView()
        {
            _orderColor = UIColor.LightGray;
        }

        public BorderedMvxView(string accessibilityID)
            : this()
        {
            AccessibilityIdentifier = accessibilityID;
        }

        public bool UseTopBorder
        {
            // Layers are made or dropped first, so the colour and frame steps that follow find
            // them; those steps skip a null layer.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useTopBorder = value; SetBorders(); SetBorderColors(); UpdateBorderSizes(); }
        }

        public bool UseBottomBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useBottomBorder = value; SetBorders(); SetBorderColors(); UpdateBorderSizes(); }
        }

        public UIColor BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _orderColor = value; SetBorderColors(); }
        }

        public nfloat BorderHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _borderHeight = value; UpdateBorderSizes(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorders()
        {
            // Toggle gets the current layer, the wanted state and the host layer, and its result
            // replaces the field; a null field is what the colour and size steps read as no
            // border.
            TopBorderLayer = BorderLayers.Toggle(TopBorderLayer, _useTopBorder, Layer);
            BottomBorderLayer = BorderLayers.Toggle(BottomBorderLayer, _useBottomBorder, Layer);
        }

        public void SetBorders(BorderType borderType, UIColor color = null)
        {
            // Hands this view, the border type and the optional colour to ViewBorders.SetBorders.
            ViewBorders.SetBorders(this, borderType, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorderColors()
        {
            if (TopBorderLayer != null)
            {
                TopBorderLayer.BackgroundColor = _orderColor?.CGColor;
            }
            if (BottomBorderLayer != null)
            {
                BottomBorderLayer.BackgroundColor = _orderColor?.CGColor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateBorderSizes()
        {
            if (TopBorderLayer != null)
            {
                TopBorderLayer.Frame = new CGRect(0, 0, Frame.Width, _borderHeight);
            }
            if (BottomBorderLayer != null)
            {
                // The bottom line sits inside the lower edge: for a 44-point-high view and
                // thickness 1 it starts at y = 43.
                BottomBorderLayer.Frame = new CGRect(0, Frame.Height - _borderHeight, Frame.Width, _borderHeight);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void LayoutSubviews()
        {
            base.LayoutSubviews();
            // Runs after the base layout so the frame already holds the new size the lines are
            // fitted to.
            UpdateBorderSizes();
        }
    }
}
