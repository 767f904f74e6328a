using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class NotificationView
    {
        private MvxFluentBindingDescriptionSet<NotificationView, NotificationItem> _bindingSet;

        /// <summary>
        /// The one binding set of the bar, bound to its NotificationItem; made on first use.
        /// </summary>
        private MvxFluentBindingDescriptionSet<NotificationView, NotificationItem> BindingSet
            => _bindingSet ?? (_bindingSet = this.CreateBindingSet<NotificationView, NotificationItem>());

        /// <summary>
        /// Sizes the borders to the bar once its constraints are in place.
        /// </summary>
        private void CreateBorderConstraints()
        {
            SetBorders();
            UpdateBorderSizes();
        }
    }
}
