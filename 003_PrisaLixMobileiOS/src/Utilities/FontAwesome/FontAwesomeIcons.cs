using UIKit;

namespace PrisaLix.Mobile.iOS.Utilities.FontAwesome
{
    /// <summary>
    /// The icon-font glyphs the app draws as images.
    /// </summary>
    public enum FontAwesomeIcons
    {
        CheckCircle
    }

    public static class FontAwesomeIconsExtensions
    {
        /// <summary>
        /// The glyph as an image in the given colour, from the bundle's icon images.
        /// </summary>
        public static UIImage ToImage(this FontAwesomeIcons icon, UIColor color)
        {
            return UIImage.FromBundle("fontawesome/" + icon)?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        }
    }

    /// <summary>
    /// Names of the icon-font glyphs drawn with UIImageHelper.GetProcessedImageFrom.
    /// </summary>
    public static class BaseConstantsFontAwesome
    {
        public const string FaPlus = "fa-plus";
    }
}
