namespace PrisaLix.Mobile.Core.Stores
{
    /// <summary>
    /// Keys of the values kept in the data store.
    /// </summary>
    public static class DataStoreKeys
    {
        public const string LastUsedPassword = "LastUsedPassword";
        public const string UserFirstName = "UserFirstName";
        public const string UserLastName = "UserLastName";
        public const string UserPhone = "UserPhone";
        public const string UserEmailAddress = "UserEmailAddress";
        public const string Refund = "Refund";
        public const string Rewards = "Rewards";
    }
}
