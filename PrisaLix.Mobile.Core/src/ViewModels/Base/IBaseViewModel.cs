/*
 * Contract every view model deriving from it must meet: logging, busy, pending-request and
 * connection state, a static notification, messenger subscriptions, navigation, live chat and
 * payment shortcuts, timeout handling and text lookup from resources.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Interfaces.Generics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public interface IBaseViewModel : IMvxViewModel, INotificationsHandler, ISearchable
    {
        IMvxLog Log { get; }

        bool IsBusy { get; }

        int PendingRequestsCount { get; set; }

        bool IsConnected { get; set; }

        NotificationItem StaticNotification { get; set; }

        IMvxMessenger Messenger { get; }

        List<MvxSubscriptionToken> SubscriptionTokens { get; }

        bool IsLiveChatAllowed { get; }

        IMvxAsyncCommand OpenLiveChatCommand { get; }

        IMvxAsyncCommand OnGoBackCommand { get; }

        IMvxAsyncCommand OnDeleteCommand { get; }

        IWelraRaMessagingService WelraRaService { get; }

        IMvxNavigationService NavigationService { get; }

        string GetTextFromResource(string entryKey);

        string GetTextFromResource(string entryKey, params object[] args);

        Task OpenLiveChat();

        Task OpenMakePaymentScreen(long accountNumber);

        /// <summary>
        /// The MvvmCross messenger drops a subscription once its token is garbage collected, so
        /// returned tokens need to be kept, for example in SubscriptionTokens.
        /// </summary>
        MvxSubscriptionToken SubscribeForMessage<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;

        void SendMessage<TMessage>(TMessage message, object sender = null) where TMessage : MvxMessage;

        void UnSubscribeFromMessage(MvxSubscriptionToken token);

        Task ApplicationTimeoutCallbackAsync();

        /// <summary>
        /// Through CallerMemberName the compiler fills methodName with the calling member's name
        /// when no argument is given, so callers normally pass only the function.
        /// </summary>
        Task<bool> TryExecutePendingRequestAsync(Func<Task> func, [CallerMemberName] string methodName = null);
    }
}
