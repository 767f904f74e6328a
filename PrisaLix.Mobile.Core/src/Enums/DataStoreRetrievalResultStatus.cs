namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// How reading the saved password went.
    /// </summary>
    public enum DataStoreRetrievalResultStatus
    {
        Success,
        BiometricStoreFailed
    }
}
