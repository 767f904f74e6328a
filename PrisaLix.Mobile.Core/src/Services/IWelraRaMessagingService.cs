/*
 * Declares the live-chat contract that the shared code drives. It covers configuration and client
 * requests, conversation actions such as marking a conversation resolved or urgent, unread-message
 * tracking, and teardown through Logout, Shutdown and Reset. StorageUtility reads
 * LPSDKIsInitialized through the container.
 */
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The live chat (WelraRa messaging); the platform part implements the SDK calls.
    /// </summary>
    public interface IWelraRaMessagingService
    {
        /// <summary>
        /// The string argument carries the agent's name.
        /// </summary>
        event EventHandler<string> LPAgentNameChanged;

        bool LPSDKIsInitialized { get; }

        bool IsLiveChatAllowed { get; }

        bool HasUnreadMessages { get; }

        bool TokenRetrievalInProgress { get; }

        bool ShowAgentName { get; }

        bool IsMessagingInProgress { get; }

        string AgentNickName { get; }

        bool IsWelraRaConfigDone { get; }
        /// <summary>
        /// The conversation's place in the agents' queue.
        /// </summary>
        int LPCurrentRankForConversation { get; }

        Task InitializeAsync();

        Task RequestWelraRaConfig();

        Task RequestMessagingClient();

        Task Delete();

        Task GoBack();

        void HideConversationScreen();

        void Logout();

        void Shutdown();

        void Reset();

        void SetHasUnreadMessages(bool hasUnreadMessages);

        void ClearHistory();

        void MarkResolved();

        void MarkUrgent();

        void UpdateOrResetFromProfile(UserProfileResponse profile);

        void DetectHasUnreadMessages();
    }
}
