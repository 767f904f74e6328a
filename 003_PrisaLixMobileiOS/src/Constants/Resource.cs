/*
 * Holds the bundle names of the icon images under IconImages. Each value is the same text as its
 * constant's name.
 */
namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// Bundle names of the app images.
    /// </summary>
    public static class Resource
    {
        public static class IconImages
        {
            public const string iconEdit = "iconEdit";
            public const string selectedPageIndicator = "selectedPageIndicator";
            public const string unSelectedPageIndicator = "unSelectedPageIndicator";
            public const string unselectedLightBluePageIndicator = "unselectedLightBluePageIndicator";
        }
    }
}
