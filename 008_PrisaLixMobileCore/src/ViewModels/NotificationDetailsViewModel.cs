using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// One announcement, found by its promotion id.
    /// </summary>
    public sealed class NotificationDetailsViewModel : MvxViewModel<string>
    {
        string _promotionId;

        public string PromotionId
        {
            get => _promotionId;
            set => SetProperty(ref _promotionId, value);
        }

        public override void Prepare(string parameter)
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
