/*
 * Gathers layout values in points as nfloat. Several names hold the same number, such as 4 for
 * PaddingHalf and SmallPadding, or 8 for Padding and ElementPadding. Each is a separate field, so
 * changing one leaves its twins unchanged.
 */
namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Spacing and sizes (points) the screens lay out with.
    /// </summary>
    public static class UIConstants
    {
        public static readonly nfloat PaddingHalf = 4;
        public static readonly nfloat SmallPadding = 4;
        public static readonly nfloat Padding = 8;
        public static readonly nfloat ElementPadding = 8;
        public static readonly nfloat MediumPadding = 12;
        public static readonly nfloat PaddingDouble = 16;
        public static readonly nfloat ButtonInset = 16;
        public static readonly nfloat DividerTopPadding = 16;
        public static readonly nfloat LargePadding = 24;
        public static readonly nfloat LargePaddingBetweenTopViewAndContent = 32;
        /// <summary>
        /// These are a border width, a minimum logo size, a toolbar height and the two build-number
        /// offsets of 8 points each.
        /// </summary>
        public static readonly nfloat BorderThickness = 1;
        public static readonly nfloat MinimumLogoSize = 40;
        public static readonly nfloat ToolBarHeight = 44;
        public static readonly nfloat TopAppBuildNumberOffset = 8;
        public static readonly nfloat BottomAppBuildNumberOffset = 8;
    }
}
