using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public static class ViewImageExtensions
    {
        /// <summary>
        /// Gives a button or image view the named bundle image and returns the view.
        /// </summary>
        public static T WithImage<T>(this T view, string imageName) where T : UIView
        {
            var image = UIImage.FromBundle(imageName);
            switch (view)
            {
                case UIButton button:
                    button.SetImage(image, UIControlState.Normal);
                    break;
                case UIImageView imageView:
                    imageView.Image = image;
                    break;
            }
            return view;
        }
    }
}
