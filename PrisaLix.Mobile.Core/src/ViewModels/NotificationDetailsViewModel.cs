using System.Threading.Tasks;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// One announcement, found by its promotion id.
    /// </summary>
    public sealed class NotificationDetailsViewModel : BaseViewModel<string>
    {
        string _promotionId;

        public string PromotionId
        {
            get => _promotionId;
            set => SetProperty(ref _promotionId, value);
        }

        protected sealed override string TitleLocalizationResource => "NotificationDetails_Title";

        public sealed override void Prepare(string parameter)
        {
            PromotionId = parameter;
        }

        /// <summary>
        /// Shows the announcement with that promotion id instead of the current one.
        /// </summary>
        public Task LoadNotificationDetailsAsync(string promotionId)
        {
            PromotionId = promotionId;
            return Task.CompletedTask;
        }
    }
}
