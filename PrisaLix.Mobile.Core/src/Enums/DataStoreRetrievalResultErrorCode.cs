namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Why reading the saved password failed.
    /// </summary>
    public enum DataStoreRetrievalResultErrorCode
    {
        None,
        Store,
        AccessDenied,
        BiometricChange,
        UserCanceled
    }
}
