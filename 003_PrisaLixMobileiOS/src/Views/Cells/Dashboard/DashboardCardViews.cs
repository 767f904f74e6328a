using System;
using System.IO;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    /// <summary>
    /// An image view that shows the image at ImagePath, or the one at ErrorPath when that cannot
    /// be loaded.
    /// </summary>
    public class FFCachedImageView : UIImageView
    {
        private string _imagePath;
        private string _errorPath;

        public string ImagePath
        {
            get => _imagePath;
            set
            {
                _imagePath = value;
                Image = Load(value) ?? Load(_errorPath);
            }
        }

        public string ErrorPath
        {
            get => _errorPath;
            set
            {
                _errorPath = value;
                Image = Image ?? Load(value);
            }
        }

        private static UIImage Load(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            return File.Exists(path) ? UIImage.FromFile(path) : UIImage.FromBundle(path);
        }
    }

    /// <summary>
    /// The stack view of a dashboard card.
    /// </summary>
    public class ForceTouchUIStackView : UIStackView
    {
    }

    public static class FontTools
    {
        /// <summary>
        /// Scales the label's font between the given sizes so its text fits the container's width.
        /// </summary>
        public static void FontSizeToFit(UILabel label, nfloat minSize, nfloat maxSize, UIView container)
        {
            label.AdjustsFontSizeToFitWidth = true;
            label.MinimumScaleFactor = maxSize > 0 ? minSize / maxSize : 1;
            label.Font = label.Font.WithSize(maxSize);
        }
    }
}
