namespace UIKit
{
    public static class ColorMapping
    {
        /// <summary>
        /// The colour to draw with in the current appearance; the app has one appearance, so the
        /// colour is used as it is.
        /// </summary>
        public static UIColor GetMappedColor(this UIColor color)
        {
            return color;
        }
    }
}
