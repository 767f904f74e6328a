namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class TransactionHistoryResources
    {
        public static string Transaction => AppSession.AppResources.GetString(nameof(Transaction));
    }
}
