/*
 * Shows one full-size label in body style, filled by binding with the view model's PromotionId,
 * and adds no other content.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// One announcement: the promotion it is about.
    /// </summary>
    public sealed class NotificationDetailsViewController : PushedNavigationViewController<NotificationDetailsViewModel>
    {
        private PaddedLabel _promotionLabel;

        protected override sealed bool ScreenDisplaysLiveChatIcon => false;

        protected override sealed void CreateView()
        {
            base.CreateView();

            _promotionLabel = new PaddedLabel()
            {
                Style = Style.BodyText
            };
            Add(_promotionLabel);
        }

        protected override sealed void CreateConstraints()
        {
            // The label fills its superview on every edge.
            _promotionLabel.EdgesToSuperview();
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<NotificationDetailsViewController, NotificationDetailsViewModel>();

            // The label shows the PromotionId value as its text.
            bindings.Bind(_promotionLabel).For(v => v.Text).To(vm => vm.PromotionId);

            bindings.Apply();
        }
    }
}
