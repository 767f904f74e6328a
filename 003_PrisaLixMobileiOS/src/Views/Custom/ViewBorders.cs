/*
 * Each call first removes the line layers left by an earlier call and clears the layer's own
 * border, then draws the kind asked for. The one-side lines get fixed frames worked out from the
 * view's frame at the time of the call, so they fit the size the view has then.
 */
using System;
using System.Linq;
using CoreAnimation;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Draws a view's border lines: a frame for all sides, or a one-point line layer for one side.
    /// Setting borders again replaces the earlier ones.
    /// </summary>
    public static class ViewBorders
    {
        private static readonly nfloat BorderWidth = 1;
        /// <summary>
        /// A bottom-middle line leaves this gap at each end: on a 320-point-wide view it starts at
        /// x 16 and is 288 points long.
        /// </summary>
        private static readonly nfloat MiddleInset = 16;

        public static void SetBorders(this UIView view, BorderType borderType, UIColor color = null)
        {
            // With no colour given, the shared border grey is used.
            var borderColor = (color ?? UIColorsFormatter._BORDER_GRAY_COLOR).CGColor;
            // The line layers are copied to an array before any is removed, so the loop does not
            // walk the list it changes. When the layer has no sublayers, the empty array makes
            // this a no-op, and sublayers of other types stay.
            foreach (var line in view.Layer.Sublayers?.OfType<BorderLineLayer>().ToArray() ?? new BorderLineLayer[0])
            {
                line.RemoveFromSuperLayer();
            }
            // Clearing the border here means that going from ALL to a one-side line does not leave
            // the old frame behind.
            view.Layer.BorderWidth = 0;

            switch (borderType)
            {
                case BorderType.ALL:
                    view.Layer.BorderWidth = BorderWidth;
                    view.Layer.BorderColor = borderColor;
                    break;
                case BorderType.RIGHT:
                    view.Layer.AddSublayer(new BorderLineLayer
                    {
                        BackgroundColor = borderColor,
                        Frame = new CGRect(view.Frame.Width - BorderWidth, 0, BorderWidth, view.Frame.Height),
                    });
                    break;
                case BorderType.BOTTOM_MIDDLE:
                    view.Layer.AddSublayer(new BorderLineLayer
                    {
                        BackgroundColor = borderColor,
                        Frame = new CGRect(MiddleInset, view.Frame.Height - BorderWidth, view.Frame.Width - 2 * MiddleInset, BorderWidth),
                    });
                    break;
            }
        }

        /// <summary>
        /// Its own type marks the layers this class added, so a later call can find and remove
        /// exactly those.
        /// </summary>
        private sealed class BorderLineLayer : CALayer
        {
        }
    }
}
