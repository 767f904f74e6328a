namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The languages the app's texts come in.
    /// </summary>
    public enum Language
    {
        English,
        Spanish,
    }
}
