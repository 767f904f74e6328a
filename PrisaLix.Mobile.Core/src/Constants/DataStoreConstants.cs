namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Keys of the values the data store keeps for the session.
    /// </summary>
    public static class DataStoreConstants
    {
        public const string LastAuthenticationChallenge = "LastAuthenticationChallenge";
    }
}
