namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the select-all control.
    /// </summary>
    public static class Language
    {
        public static string SelectAllCta => AppSession.AppResources.GetString(nameof(SelectAllCta));
        public static string ClearSelectionCta => AppSession.AppResources.GetString(nameof(ClearSelectionCta));
    }
}
