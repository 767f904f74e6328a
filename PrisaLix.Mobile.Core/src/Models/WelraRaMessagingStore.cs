/*
 * Keeps shared messaging state as bindable properties: progress flags, the access token, whether
 * messaging is allowed, agent name display and unread messages. Most setters notify through
 * SetProperty; IsResolved and the contact fields change without notices.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class WelraRaMessagingStore : MvxNotifyPropertyChanged, IWelraRaMessagingStore
    {
        #region Private Members

        private bool _isMessagingInProgress;
        private bool _tokenRetrievalInProgress;
        private string _leAccessToken;
        private bool _messagingAllowed;
        private string _agentNickName;
        private bool _showAgentName;
        private bool _hasUnreadMessages;

        #endregion Private Members

        #region Public Properties

        public bool IsMessagingInProgress { get => _isMessagingInProgress; set => SetProperty(ref _isMessagingInProgress, value); }

        public bool TokenRetrievalInProgress { get => _tokenRetrievalInProgress; set => SetProperty(ref _tokenRetrievalInProgress, value); }

        public string LeAccessToken { get => _leAccessToken; set => SetProperty(ref _leAccessToken, value); }

        public bool MessagingAllowed { get => _messagingAllowed; set => SetProperty(ref _messagingAllowed, value); }

        public string AgentNickName { get => _agentNickName; set => SetProperty(ref _agentNickName, value); }

        public bool ShowAgentName { get => _showAgentName; set => SetProperty(ref _showAgentName, value); }

        public bool HasUnreadMessages { get => _hasUnreadMessages; set => SetProperty(ref _hasUnreadMessages, value); }

        /// <summary>
        /// True for any non-empty token; Reset leaves the token in place.
        /// </summary>
        public bool HasLeAccessToken => !string.IsNullOrEmpty(_leAccessToken);

        public bool IsResolved { get; private set; }

        /// <summary>
        /// Write-only from outside; the getter is private, as with LastName and PhoneNumber.
        /// </summary>
        public string FirstName { set; private get; }

        public string LastName {  set; private get; }

        public string PhoneNumber { set; private get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The chained assignment runs right to left: ShowAgentName is set first and its false
        /// value flows to each target; the unread flag is written to its field, so unlike the
        /// others it raises no change notice.
        /// </summary>
        public void Reset() =>
            IsMessagingInProgress = 
            TokenRetrievalInProgress = 
            MessagingAllowed = 
            _hasUnreadMessages = 
            ShowAgentName = false;

        public void SetHasUnreadMessages(bool hasUnreadMessages) => HasUnreadMessages = hasUnreadMessages;

        /// <summary>
        /// IsResolved has a private setter, so this is the only outside way to change it, and it
        /// sends no change notice.
        /// </summary>
        public void SetIsResolved(bool isResolved) => IsResolved = isResolved;

        public void SetMessagingInProgress(bool inProgress) => IsMessagingInProgress = inProgress;

        #endregion Public Methods
    }
}
