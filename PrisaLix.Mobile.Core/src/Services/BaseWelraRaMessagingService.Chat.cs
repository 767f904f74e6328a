using System;
using MvvmCross.Logging;
using PrisaLix.Mobile.Models.LiveChat;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Chat state the platform services read and raise: sign-in, agent, unread count, connection
    /// status and the SDK's analytic occurrences.
    /// </summary>
    public abstract partial class BaseWelraRaMessagingService
    {
        private int _unreadMessagesCount;

        public event EventHandler<LiveChatGenericOccurrence> LPGenericOccurrence;

        public event EventHandler<ConnectionStatuses> LPConnectionStatusChanged;

        protected bool IsSignedin => MessagingStore.HasLeAccessToken;

        protected bool IsAgentAssigned => !string.IsNullOrEmpty(AgentNickName);

        /// <summary>
        /// Setting the count also sets whether there are unread messages.
        /// </summary>
        public int UnreadMessagesCount
        {
            get => _unreadMessagesCount;
            protected set
            {
                _unreadMessagesCount = value;
                SetHasUnreadMessages(value > 0);
            }
        }

        protected void DisplayError()
        {
            Log.Error("Unable to retrieve the unread messages count");
        }

        protected void OnLPGenericOccurrence(LiveChatGenericOccurrence occurrence)
        {
            Log.Error(occurrence.Analytic);
            LPGenericOccurrence?.Invoke(this, occurrence);
        }

        protected void ConnectionStatusChange(ConnectionStatuses status)
        {
            LPConnectionStatusChanged?.Invoke(this, status);
        }

        /// <summary>
        /// Drops every listener of the chat events when the SDK shuts down.
        /// </summary>
        protected void UnregisterToSupervisorContacts()
        {
            LPGenericOccurrence = null;
            LPConnectionStatusChanged = null;
        }
    }
}
