using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        private ScreenGuide _customGuide;

        /// <summary>
        /// The edges that a screen's content is laid out against: those of its view.
        /// </summary>
        protected ScreenGuide CustomGuide => _customGuide ??= new ScreenGuide(View);
    }

    /// <summary>
    /// The four edges of a view, for constraints made with EqualTo.
    /// </summary>
    public sealed class ScreenGuide
    {
        private readonly UIView _view;

        public ScreenGuide(UIView view)
        {
            _view = view;
        }

        public UIViewAndLayoutAttribute Top => _view.Top();

        public UIViewAndLayoutAttribute Left => _view.Left();

        public UIViewAndLayoutAttribute Right => _view.Right();

        public UIViewAndLayoutAttribute Bottom => _view.Bottom();
    }

    public static class ScreenGuideExtensions
    {
        /// <summary>
        /// The constraints that put the view's four edges on the guide's.
        /// </summary>
        public static FluentLayout[] WithAllSidesEqualToGuide(this UIView view, ScreenGuide guide)
        {
            return new[]
            {
                view.Top().EqualTo(guide.Top),
                view.Left().EqualTo(guide.Left),
                view.Right().EqualTo(guide.Right),
                view.Bottom().EqualTo(guide.Bottom),
            };
        }
    }
}
