using System;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// White space around the custom views.
    /// </summary>
    public static class GeneralStyle
    {
        public static readonly nfloat WhitespaceDefaultMargin = 16;
        public static readonly nfloat WhitespaceDoubleMargin = 32;
    }
}
