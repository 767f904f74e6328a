/*
 * Shared padding sizes for the custom views, rising from 4 (XSmall) to 24 (Large), with 16 as
 * Default.
 */
using System;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Paddings of the custom views.
    /// </summary>
    public static class PaddingConstants
    {
        public static readonly nfloat XSmall = 4;
        public static readonly nfloat Small = 8;
        public static readonly nfloat Default = 16;
        public static readonly nfloat Medium = 20;
        public static readonly nfloat Large = 24;
    }
}
