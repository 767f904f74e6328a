/*
 * A dashboard carousel that adds two decoration views around one of its subviews the first time it
 * joins a superview. On each layout, it tells Controller whether the content offset is at the
 * start or the end.
 */
using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using PrisaLix.Mobile.iOS.CollectionViewSources;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class DashboardCarouselView : BaseCarouselView<DashboardCarouselViewCollectionViewSource>
    {
        bool backgroundViewsAdded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void MovedToSuperview()
        {
            // The base setup runs first on every move, and the flag lets the decoration views be
            // added only once.
            base.MovedToSuperview();
            if (!backgroundViewsAdded)
            {
                backgroundViewsAdded = true;
                AddBackgroundViews(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void LayoutSubviews()
        {
            base.LayoutSubviews();
            // Only exact matches count: with a main content width of 375, an offset of 375 is the
            // end, 0 is the start, and 200 is neither.
            if (ContentOffset.X == Controller.MainContentSize.Width)
            {
                Controller.IsNearEnd = true;
                Controller.IsNearStart = false;
            }
            else if (ContentOffset.X == 0)
            {
                Controller.IsNearStart = true;
                Controller.IsNearEnd = false;
            }
            else
            {
                Controller.IsNearStart = false;
                Controller.IsNearEnd = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddBackgroundViews(UIView superview)
        {
            // The view needs at least three subviews, and the third is the one decorated.
            var mainContentView = superview.Subviews[2];

            mainContentView.GestureRecognizers[0].Enabled = false; //removeing IonicSwipe Gesture causing ios to crash.
            var parentOfContainerView = mainContentView.Superview;
            // The border view is one point larger on each side and shares the mask; a frame of
            // (10, 20, 300, 100) gives (9, 19, 302, 102).
            var viewWithShadowAndBorderColor = new UIView(new CGRect(mainContentView.Frame.X - 1, mainContentView.Frame.Y - 1, mainContentView.Frame.Width + 2, mainContentView.Frame.Height + 2))
            {
                Layer = { Mask = mainContentView.Layer.Mask }
            };
            parentOfContainerView.InsertSubview(viewWithShadowAndBorderColor, 2);
            var viewWithAccentColorRoundCorners = new UIView(mainContentView.Frame);
            parentOfContainerView.InsertSubview(viewWithAccentColorRoundCorners, mainContentView.Index());
        }
    }
}
