/*
 * Declares the session's live chat state. Most flags are read-only here and change through the Set
 * methods or Reset, while MessagingAllowed has its own setter.
 */
namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The state of the live chat (WelraRa messaging) for the session.
    /// </summary>
    public interface IWelraRaMessagingStore
    {
        bool IsMessagingInProgress { get; }

        bool MessagingAllowed { get; set; }

        /// <summary>
        /// FirstName and LastName are write-only, so callers can set the user's name but cannot
        /// read it back through this interface.
        /// </summary>
        string FirstName { set; }

        string LastName { set; }

        bool HasUnreadMessages { get; }

        bool ShowAgentName { get; }

        string AgentNickName { get; }

        bool HasLeAccessToken { get; }

        bool IsResolved { get; }

        void Reset();

        void SetHasUnreadMessages(bool hasUnreadMessages);

        void SetIsResolved(bool isResolved);

        void SetMessagingInProgress(bool inProgress);
    }
}
