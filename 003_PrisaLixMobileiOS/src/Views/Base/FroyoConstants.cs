/*
 * Layout sizes for the payment confirmation screen, in points except the image's relative width.
 */
using System;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Sizes of the payment confirmation screen.
    /// </summary>
    public static class FroyoConstants
    {
        /// <summary>
        /// A ratio rather than a size: 0.5 gives half of the width it is multiplied with.
        /// </summary>
        public static readonly nfloat RelativeWidthConfirmationImage = 0.5f;
        public static readonly nfloat ConfirmPaymentHeaderFontSize = 24;
        public static readonly nfloat ConfirmPaymentInfoSpacing = 16;
        public static readonly nfloat ConfirmPaymentDateSpacing = 16;
    }
}
