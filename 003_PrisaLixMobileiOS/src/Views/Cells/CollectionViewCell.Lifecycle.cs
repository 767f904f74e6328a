using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public abstract partial class CollectionViewCell
    {
        /// <summary>
        /// Cells run on every supported iOS version without preloading assemblies.
        /// </summary>
        protected static bool FrameworkIsSupported => UIDevice.CurrentDevice.CheckSystemVersion(11, 0);

        /// <summary>
        /// The cell builds its views, lays them out and binds them once, when it is made.
        /// </summary>
        protected CollectionViewCell()
        {
            CreateView();
            CreateConstraints();
            CreateBindings();
        }

        protected virtual void CreateView()
        {
        }

        protected virtual void CreateConstraints()
        {
        }

        protected virtual void CreateBindings()
        {
        }
    }
}
