/*
 * Padded label on a white background that can draw lines along its top and bottom edges as added
 * layers. Setting a side flag creates or removes that side's layer through BorderLayers.Toggle,
 * then recolours and resizes both. BorderColor and BorderHeight redo only their own step, and
 * LayoutSubviews fits the lines to the label's size after each layout.
 */
using System;
using System.Runtime.CompilerServices;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class WhiteBackgroundLabel : PaddedLabel, IBorderedView
    {
        public CALayer TopBorderLayer;
        public CALayer BottomBorderLayer;

        private bool _useTopBorder;
        private bool _useBottomBorder;
        /// <summary>
        /// Light grey from either constructor; null leaves the layers with no background colour.
        /// </summary>
        private UIColor _orderColor;
        private nfloat _borderHeight = 1;

        public bool UseTopBorder
        {
            // The layer must exist before the colour and frame steps, which skip a null layer.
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
        public WhiteBackgroundLabel()
        {
            _orderColor = UIColor.LightGray;
            BackgroundColor = UIColor.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhiteBackgroundLabel(string accessibilityID)
        {
            // Sets the same defaults as the parameterless constructor, which this one does not
            // chain to; the PaddedLabel setup runs for both.
            _orderColor = UIColor.LightGray;
            BackgroundColor = UIColor.White;
            AccessibilityIdentifier = accessibilityID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void LayoutSubviews()
        {
            base.LayoutSubviews();
            // Runs after base layout so the lines fit the label's new frame, e.g. 375 wide gives
            // 375-point lines.
            UpdateBorderSizes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorders()
        {
            // Toggle gets the current layer, the wanted state and the host layer; its result,
            // possibly null, replaces the field.
            TopBorderLayer = BorderLayers.Toggle(TopBorderLayer, _useTopBorder, Layer);
            BottomBorderLayer = BorderLayers.Toggle(BottomBorderLayer, _useBottomBorder, Layer);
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
                // For a 30-point-high label and thickness 1 the bottom line starts at y = 29.
                BottomBorderLayer.Frame = new CGRect(0, Frame.Height - _borderHeight, Frame.Width, _borderHeight);
            }
        }
    }
}
