// Stand-in for FFImageLoading.Cross (not served here): the bindable cached image view. Setting
// ImagePath (or, when it is empty, ErrorPath) shows that image; nothing is downloaded or drawn
// here, the image keeps the path it stands for.
using System;
using CoreGraphics;
using UIKit;

namespace FFImageLoading.Cross
{
    public class MvxCachedImageView : UIImageView
    {
        private string _imagePath;
        private string _errorPath;

        public MvxCachedImageView()
        {
        }

        public MvxCachedImageView(IntPtr handle)
            : base(handle)
        {
        }

        public MvxCachedImageView(CGRect frame)
            : base(frame)
        {
        }

        public string ImagePath
        {
            get => _imagePath;
            set
            {
                _imagePath = value;
                Show();
            }
        }

        public string ErrorPath
        {
            get => _errorPath;
            set
            {
                _errorPath = value;
                Show();
            }
        }

        private void Show()
        {
            var path = string.IsNullOrEmpty(_imagePath) ? _errorPath : _imagePath;
            Image = string.IsNullOrEmpty(path) ? null : new UIImage(path);
        }
    }
}
