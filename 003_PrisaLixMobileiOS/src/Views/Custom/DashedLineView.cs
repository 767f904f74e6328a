using System;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Draws a vertical dashed line down the left edge of the view.
    /// </summary>
    public sealed class DashedLineView : UIView
    {
        //Stored private variables to hold the values being set 
        private UIColor _dashLineColor;
        private float? _dashLineWidth;

        //Color of the dashed line
        public UIColor DashLineColor
        {
            set { _dashLineColor = value; }
        }

        //Explicitly set a number if you do not want the dashed line to have a default width
        public float? DashLineWidth
        {
            set { _dashLineWidth = value; }
        }

        public DashedLineView() : base()
        {
        }

        //Drawing the line using CoreGraphics
        public sealed override void Draw(CGRect rect)
        {
            base.Draw(rect);

            CGContext ctx = UIGraphics.GetCurrentContext();
            // There is no default colour; DashLineColor must be set before the first draw.
            ctx.SetStrokeColor(_dashLineColor.CGColor);
            ctx.SetLineWidth(_dashLineWidth ?? 1);

            // Dashes are 1 pt long with 3 pt gaps; a phase of 1 shifts where the pattern starts.
            nfloat[] dash = new nfloat[] { 1, 3 };
            ctx.SetLineDash(1, dash, 1);

            ctx.BeginPath();

            //Done as a vertical line because of how the design requirements
            ctx.MoveTo(0, 0);
            // At x = 0 half the stroke width lies outside the view. The length comes from
            // Frame.Height.
            ctx.AddLineToPoint(0, Frame.Height);

            //Draws path on line
            ctx.DrawPath(CGPathDrawingMode.Stroke);
        }
    }
}
