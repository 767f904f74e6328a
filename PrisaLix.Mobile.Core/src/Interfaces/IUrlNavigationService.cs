using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Navigation;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The URL navigation service
    /// </summary>
    public interface IUrlNavigationService : IMvxNavigationFacade
    {
        /// <summary>
        /// Parses the URL and sets the corresponding ViewModel's properties
        /// </summary>
        /// <param name="url">the url as a string</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetViewModelStore(string url);

        /// <summary>
        /// Follows the link kept before sign-in, if any, and drops it.
        /// </summary>
        Task ProcessUrlNavigationRequestAsync();

        /// <summary>
        /// The push notification waiting to be followed, or null.
        /// </summary>
        NotificationRequest NotificationRequest { get; set; }

        /// <summary>
        /// Follows the notification's request.
        /// </summary>
        void ProcessNotificationRequest(NotificationRequest request);

        /// <summary>
        /// The payload of the waiting "5-day payment" notification, or null.
        /// </summary>
        IDictionary<string, object> Get5DayPayment();

        /// <summary>
        /// Drops the waiting notification.
        /// </summary>
        void ClearNotificationRequest();
    }
}
