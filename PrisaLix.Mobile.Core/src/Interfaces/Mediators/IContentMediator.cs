using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Interfaces.Mediators
{
    /// <summary>
    /// Interface for the ContentMediator
    /// </summary>
    public interface IContentMediator
    {
        /// <summary>
        /// Gets all phone banner messages from the API
        /// </summary>
        /// <returns>A taks representing the <see cref="BannerMessagesResponse"/>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<List<BannerMessagesResponse>> GetBannerMessagesAsync();

        /// <summary>
        /// Gets all document center forms from the API content
        /// </summary>
        /// <returns>List of forms</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<List<DocumentCenterForm>> GetDocumentCenterFormsAsync();

        /// <summary>
        /// Gets the dashboard banner notification
        /// </summary>
        /// <returns>A <see cref="NotificationItem"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        NotificationItem GetDashboardBannerNotification();

        /// <summary>
        /// Gets the login banner notification
        /// </summary>
        /// <returns>A <see cref="NotificationItem"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        NotificationItem GetLoginBannerNotification();

        /// <summary>
        /// Gets the maintenance mode flag
        /// </summary>
        /// <returns>Whether maintenance mode is on</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool GetMaintenanceModeFlag();

        /// <summary>
        /// Converts the <see cref="BannerMessagesResponse"/> into a <see cref="NotificationItem"/>
        /// </summary>
        /// <param name="message">the banner message</param>
        /// <param name="id">the identifier to use</param>
        /// <returns>A <see cref="NotificationItem"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        NotificationItem ConvertMessageToNotification(BannerMessagesResponse message, string id);
    }
}
