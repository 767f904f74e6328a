/*
 * Fixed spacing values: a base gap of 8 points, and uniform insets of 16 and of 8 on every edge.
 */
using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Spacing shared by the payment screens.
    /// </summary>
    public static class ViewConstants
    {
        public static readonly nfloat GenericSpacing = 8;
        public static readonly UIEdgeInsets GenericEdgeInsets = new UIEdgeInsets(16, 16, 16, 16);
        public static readonly UIEdgeInsets GenericEdgeInsetsHalf = new UIEdgeInsets(8, 8, 8, 8);
    }
}
