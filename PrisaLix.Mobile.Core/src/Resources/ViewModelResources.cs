namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class ViewModelResources
    {
        public static string PaymentsPage_Title => AppSession.AppResources.GetString(nameof(PaymentsPage_Title));
    }
}
