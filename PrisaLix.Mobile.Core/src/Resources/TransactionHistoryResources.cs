/*
 * Each property reads, on every access, the string resource named exactly like itself through
 * nameof, underscores and capitals included.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class TransactionHistoryResources
    {
        public static string Transaction => AppSession.AppResources.GetString(nameof(Transaction));
        public static string Transaction_History_Title_Label => AppSession.AppResources.GetString(nameof(Transaction_History_Title_Label));
        public static string Transaction_History_Contract_Date_Label => AppSession.AppResources.GetString(nameof(Transaction_History_Contract_Date_Label));
        /// <summary>
        /// Transaction_History_Empty_Label is its own key, and nothing here decides when the
        /// history counts as empty.
        /// </summary>
        public static string Transaction_History_Empty_Label => AppSession.AppResources.GetString(nameof(Transaction_History_Empty_Label));
    }
}
