/*
 * Text field with optional top and bottom border lines drawn as added layers, built on
 * PaddedTextField so padding, the length limit and the keyboard toolbar still apply. Setting a
 * side flag creates or removes that side's layer, then recolours and resizes both layers.
 * BorderColor and BorderHeight redo only their own step, and LayoutSubviews fits the lines to the
 * field's size after each layout.
 */
using System;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class BorderedTextField : PaddedTextField, IBorderedView
    {
        private bool _useTopBorder;
        private bool _useBottomBorder;
        /// <summary>
        /// No default is set here, so until BorderColor is assigned the border layers get a null
        /// background colour.
        /// </summary>
        private UIColor _orderColor;
        private nfloat _borderHeight = 1;

        public CoreAnimation.CALayer TopBorderLayer;

        public CoreAnimation.CALayer BottomBorderLayer;

        /// <summary>
        /// Made inside the parent, with the given top and side margins.
        /// </summary>
        public BorderedTextField(nfloat topMargin, nfloat? sideMargins, UIView parent)
        {
            // Runs after the base constructor, which sets no toolbar and no length limit;
            // ParentedViews.AddTo then gets the field, the margins and the parent.
            ParentedViews.AddTo(this, topMargin, sideMargins, parent);
        }

        public BorderedTextField()
        {
        }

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
        public sealed override void LayoutSubviews()
        {
            base.LayoutSubviews();
            // After base layout the frame holds the final size; e.g. 300 by 44 gives a 300 by 1
            // top line at y 0 and a bottom line at y 43.
            UpdateBorderSizes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorders()
        {
            // Each border layer is made when its side is switched on and dropped when it is switched off.
            if (_useTopBorder && TopBorderLayer == null)
            {
                // Switching on a side that already has a layer does nothing, so repeated sets
                // never stack a second layer.
                TopBorderLayer = new CoreAnimation.CALayer();
                Layer.AddSublayer(TopBorderLayer);
            }
            else if (!_useTopBorder && TopBorderLayer != null)
            {
                // Removing from the host layer and clearing the field go together: a null field is
                // what later steps read as no border.
                TopBorderLayer.RemoveFromSuperLayer();
                TopBorderLayer = null;
            }
            if (_useBottomBorder && BottomBorderLayer == null)
            {
                BottomBorderLayer = new CoreAnimation.CALayer();
                Layer.AddSublayer(BottomBorderLayer);
            }
            else if (!_useBottomBorder && BottomBorderLayer != null)
            {
                BottomBorderLayer.RemoveFromSuperLayer();
                BottomBorderLayer = null;
            }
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
                TopBorderLayer.Frame = new CoreGraphics.CGRect(0, 0, Frame.Width, _borderHeight);
            }
            if (BottomBorderLayer != null)
            {
                BottomBorderLayer.Frame = new CoreGraphics.CGRect(0, Frame.Height - _borderHeight, Frame.Width, _borderHeight);
            }
        }
    }
}
