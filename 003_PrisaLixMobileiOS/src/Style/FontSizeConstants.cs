/*
 * Point sizes of the heading fonts used for display labels.
 */
using System;

namespace PrisaLix.Mobile.iOS.Style
{
    public static class FontSizeConstants
    {
        public static readonly nfloat Heading4 = 18;
        public static readonly nfloat Heading5 = 16;
    }
}
