namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// What the signed-in session holds beyond the API's stores: the live chat token and state,
    /// and the survey configuration.
    /// </summary>
    public sealed class SessionStore
    {
        public static SessionStore Current { get; private set; } = new SessionStore();

        public string LPAccessToken { get; set; }

        public bool? LiveChatHasUnreadMessages { get; set; }

        public SurveyConfigurationData SurveyConfigurationData { get; set; }

        public LoginInfo LoginInfo { get; set; }

        /// <summary>
        /// Starts an empty session (at sign-out).
        /// </summary>
        public static void Reset() => Current = new SessionStore();
    }
}
