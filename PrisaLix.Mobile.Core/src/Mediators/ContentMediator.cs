/*
 * Loads banner messages from the content service, keeps the last non-null list in memory and
 * mirrors it into the data store's banner cache. Synchronous queries then answer from that list:
 * the first enabled mobile banner for the login or dashboard page, and whether any message flags
 * maintenance. GetBannerMessagesAsync has to run first. Before that, or while no load has
 * succeeded, the queries return null or false. Document center forms pass straight through without
 * being kept.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for content such as banners and forms, built on the content service and the local
    /// data store.
    /// </summary>
    public sealed class ContentMediator : BaseMediator, IContentMediator
    {
        private readonly IContentService _contentService;
        private readonly IDataStore _dataStore;

        /// <summary>
        /// The banner messages of the last successful load.
        /// </summary>
        private List<BannerMessagesResponse> _bannerMessages;

        public ContentMediator(IMvxLogProvider logProvider, IContentService contentService, IDataStore dataStore)
            : base(logProvider)
        {
            _contentService = contentService;
            _dataStore = dataStore;
        }

        public async Task<List<BannerMessagesResponse>> GetBannerMessagesAsync()
        {
            // RequestHandler logs any exception and yields null. A failed call therefore leaves
            // the previous list and cache untouched and returns null to the caller.
            var messages = await RequestHandler(() => _contentService.GetBannerMessagesAsync(CancellationToken.None));
            if (messages != null)
            {
                _bannerMessages = messages;
                // The screens read them from the data store's banner cache, which tells them of the change.
                _dataStore.DataCache.BannerMessages.MaintenanceMessages = messages;
            }

            return messages;
        }

        public async Task<List<DocumentCenterForm>> GetDocumentCenterFormsAsync()
        {
            return await RequestHandler(() => _contentService.GetLegalDocumentsAsync(CancellationToken.None));
        }

        public NotificationItem GetDashboardBannerNotification()
        {
            return GetBannerNotification(PageNotificationType.Dashboard);
        }

        public NotificationItem GetLoginBannerNotification()
        {
            return GetBannerNotification(PageNotificationType.Login);
        }

        public bool GetMaintenanceModeFlag()
        {
            // Comparing with true turns a null list into false, so maintenance mode stays off
            // until a load succeeds.
            return _bannerMessages?.Any(m => m.IsMaintenance) == true;
        }

        public NotificationItem ConvertMessageToNotification(BannerMessagesResponse message, string id)
        {
            return new NotificationItem
            {
                Id = id,
                Title = message.MessageTitle,
                StaticSubText = message.MessageDescription,
                NotificationType = message.NotificationType
            };
        }

        private NotificationItem GetBannerNotification(PageNotificationType pageType)
        {
            // Only the first enabled mobile banner for the page is used. If two enabled Login
            // banners arrive, the one earlier in the server's list is shown.
            var message = _bannerMessages?.FirstOrDefault(m => m.IsEnabledMobileBanner && m.PageNotificationType == pageType);
            // The page type's name doubles as the notification id, so a Login banner always gets
            // the id "Login".
            return message == null ? null : ConvertMessageToNotification(message, pageType.ToString());
        }
    }
}
