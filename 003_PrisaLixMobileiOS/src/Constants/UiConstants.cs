namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// Spacing (points) of the tab screens.
    /// </summary>
    public static class UiConstants
    {
        public static readonly nfloat PaddingExtraSmall = 4;
        public static readonly nfloat PaddingSmall = 8;
        public static readonly nfloat BoxSpacing = 12;
        public static readonly nfloat PaddingStandard = 16;
    }
}
