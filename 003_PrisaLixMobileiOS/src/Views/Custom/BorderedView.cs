/*
 * Base view that can draw a line along any of its four edges as layers added over its own layer.
 * Each side has its own flag, and UseAllBorders switches on every side at once. Any flag change
 * runs UpdateLayout, which creates or removes layers, paints them with the border colour and fits
 * them to the current frame. BorderColor and BorderHeight redo only their own step, LayoutSubviews
 * re-fits the layers after each layout, and RemoveBorders resets every flag and removes every
 * layer.
 */
using System;
using System.Runtime.CompilerServices;
using CoreAnimation;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Views.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class BorderedView : BaseView, IBorderedView
    {
        /// <summary>
        /// Each layer field is null while its side is off; the colour and size steps skip null
        /// layers.
        /// </summary>
        public CALayer TopBorderLayer;

        public CALayer BottomBorderLayer;

        public CALayer LeftBorderLayer;

        public CALayer RightBorderLayer;

        private bool _useTopBorder;

        private bool _useBottomBorder;

        private bool _useLeftBorder;

        private bool _useRightBorder;

        /// <summary>
        /// ORed with each side flag, so while it is true a side whose own flag is false still shows
        /// a line.
        /// </summary>
        private bool _useAllBorders;

        /// <summary>
        /// Light grey from the parameterless constructor, which every other constructor chains to.
        /// </summary>
        private UIColor _borderColor;

        /// <summary>
        /// Thickness in points: the height of the top and bottom lines and the width of the left
        /// and right ones.
        /// </summary>
        private nfloat _borderHeight = 1;

        public bool UseTopBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useTopBorder = value; UpdateLayout(); }
        }

        public bool UseBottomBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useBottomBorder = value; UpdateLayout(); }
        }

        public bool UseLeftBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useLeftBorder = value; UpdateLayout(); }
        }

        public bool UseRightBorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useRightBorder = value; UpdateLayout(); }
        }

        public bool UseAllBorders
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useAllBorders = value; UpdateLayout(); }
        }

        public UIColor BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _borderColor = value; SetBorderColors(); }
        }

        public nfloat BorderHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _borderHeight = value; UpdateBorderSizes(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateLayout()
        {
            // Order matters: colour and size only reach layers that SetBorders has already
            // created.
            SetBorders();
            SetBorderColors();
            UpdateBorderSizes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BorderedView()
        {
            _borderColor = UIColor.LightGray;
        }

        public BorderedView(string accessibilityID)
            : this()
        {
            AccessibilityIdentifier = accessibilityID;
        }

        /// <summary>
        /// Made inside the parent, with the given top and side margins.
        /// </summary>
        public BorderedView(nfloat topMargin, nfloat? sideMargins, UIView parent)
            : this()
        {
            // The parameterless constructor runs first, so the light-grey default is in place
            // before ParentedViews.AddTo gets the view.
            ParentedViews.AddTo(this, topMargin, sideMargins, parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void LayoutSubviews()
        {
            base.LayoutSubviews();
            UpdateBorderSizes();
        }

        /// <summary>
        /// Takes the background of the neighbouring view above or below, so this view blends into
        /// it; without a neighbour the view turns clear.
        /// </summary>
        public void SetBackgroundsForRect(RectLocation location, UIView relativeView)
        {
            // A neighbour whose own background is null also gives a clear background.
            BackgroundColor = relativeView?.BackgroundColor ?? UIColor.Clear;
        }

        /// <summary>
        /// Switches every border off.
        /// </summary>
        public void RemoveBorders()
        {
            _useTopBorder = false;
            _useBottomBorder = false;
            _useLeftBorder = false;
            _useRightBorder = false;
            _useAllBorders = false;
            // One UpdateLayout after all flags are cleared removes every existing layer at once.
            UpdateLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorders()
        {
            // Example: UseAllBorders true and UseTopBorder false still passes true here, so the
            // top layer is made.
            SetBorder(ref TopBorderLayer, _useTopBorder || _useAllBorders);
            SetBorder(ref BottomBorderLayer, _useBottomBorder || _useAllBorders);
            SetBorder(ref LeftBorderLayer, _useLeftBorder || _useAllBorders);
            SetBorder(ref RightBorderLayer, _useRightBorder || _useAllBorders);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorderColors()
        {
            SetBorderColor(ref TopBorderLayer);
            SetBorderColor(ref BottomBorderLayer);
            SetBorderColor(ref LeftBorderLayer);
            SetBorderColor(ref RightBorderLayer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateBorderSizes()
        {
            UpdateTopBorderSize();
            UpdateBottomBorderSize();
            UpdateLeftBorderSize();
            UpdateRightBorderSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBorder(ref CALayer border, bool use)
        {
            // Only a change of state acts: an existing layer is kept while wanted, and nothing is
            // made while not wanted.
            if (use && border == null)
            {
                border = new CALayer();
                Layer.AddSublayer(border);
            }
            else if (!use && border != null)
            {
                border.RemoveFromSuperLayer();
                // Writing null through ref clears the caller's field, e.g. TopBorderLayer, not
                // just the parameter.
                border = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBorderColor(ref CALayer border)
        {
            if (border != null)
            {
                border.BackgroundColor = _borderColor?.CGColor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTopBorderSize()
        {
            if (TopBorderLayer != null)
            {
                TopBorderLayer.Frame = new CGRect(0, 0, Frame.Width, _borderHeight);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBottomBorderSize()
        {
            if (BottomBorderLayer != null)
            {
                BottomBorderLayer.Frame = new CGRect(0, Frame.Height - _borderHeight, Frame.Width, _borderHeight);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLeftBorderSize()
        {
            if (LeftBorderLayer != null)
            {
                // Side lines run the full height from y 0, so they overlap the top and bottom
                // lines at the corners.
                LeftBorderLayer.Frame = new CGRect(0, 0, _borderHeight, Frame.Height);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRightBorderSize()
        {
            if (RightBorderLayer != null)
            {
                // For a 320-point-wide view and thickness 1 the right line starts at x = 319.
                RightBorderLayer.Frame = new CGRect(Frame.Width - _borderHeight, 0, _borderHeight, Frame.Height);
            }
        }
    }
}
