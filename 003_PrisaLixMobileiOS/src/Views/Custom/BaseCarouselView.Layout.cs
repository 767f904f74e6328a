using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public abstract partial class BaseCarouselView<T>
    {
        protected BaseCarouselView()
            : base(CGRect.Empty, new CarouselLayout(Theme.Shared.PaddingMedium))
        {
        }

        /// <summary>
        /// Carousels run on every supported iOS version without preloading assemblies.
        /// </summary>
        protected static bool FrameworkIsSupported => UIDevice.CurrentDevice.CheckSystemVersion(11, 0);

        /// <summary>
        /// The source, which also holds the carousel's scroll state.
        /// </summary>
        protected T Controller => Source as T;

        /// <summary>
        /// How far the content can scroll: its size less one frame.
        /// </summary>
        protected CGSize UseableContentSize => new CGSize(ContentSize.Width - Frame.Width, ContentSize.Height);

        /// <summary>
        /// Once the source has new items, the main content size is taken and a pending page is
        /// scrolled to.
        /// </summary>
        private void DataSourceDataRetrieved()
        {
            Controller.MainContentSize = UseableContentSize;
            ScrollToItem();
        }
    }
}
