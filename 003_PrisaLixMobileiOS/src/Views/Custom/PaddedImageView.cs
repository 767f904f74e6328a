using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// An image view that keeps its image's aspect inside the space it is given.
    /// </summary>
    public class PaddedImageView : UIImageView
    {
        public PaddedImageView()
        {
            ContentMode = UIViewContentMode.ScaleAspectFit;
            ClipsToBounds = true;
        }
    }
}
