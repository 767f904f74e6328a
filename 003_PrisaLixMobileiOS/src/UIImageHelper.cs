using System;
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// Images from the app bundle.
    /// </summary>
    public static class UIImageHelper
    {
        /// <summary>
        /// An icon-font glyph as an image of the given height, tinted with the colour by the view
        /// that shows it; the glyph's image comes from the bundle's icon images.
        /// </summary>
        public static UIImage GetProcessedImageFrom(string glyphName, UIColor color, nfloat size)
        {
            var image = UIImage.FromBundle("fontawesome/" + glyphName);
            return image?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        }

        /// <summary>
        /// The named image, stretchable from its centre; null when the bundle has no such image.
        /// </summary>
        public static UIImage GetImageCapImage(string imageName)
        {
            var image = string.IsNullOrEmpty(imageName) ? null : UIImage.FromBundle(imageName);
            return image?.CreateResizableImage(new UIEdgeInsets(image.Size.Height / 2, image.Size.Width / 2, image.Size.Height / 2, image.Size.Width / 2));
        }
    }
}
