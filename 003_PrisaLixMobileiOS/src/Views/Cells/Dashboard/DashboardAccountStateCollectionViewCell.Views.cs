using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    public abstract partial class DashboardAccountStateCollectionViewCell
    {
        protected FFCachedImageView BackgroundImage;
        protected UIStackView StackView;
        protected MvxLabel Name;
        protected MvxLabel Identifier;
        protected MvxLabel LastPaymentStatus;
        protected MvxLabel PastDueAmount;
        protected MvxLabel TextPaymentsPendingDescription;
        protected MvxLabel TextPaymentsPending;
        protected UIView PaymentsPendingView;
        protected FFCachedImageView DueImageView;

        /// <summary>
        /// The card builds its views, lays them out and binds them once, when it is made.
        /// </summary>
        protected DashboardAccountStateCollectionViewCell()
        {
            CreateView();
            CreateConstraints();
            CreateBindings();
        }
    }
}
