namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The part of the app a screen was opened from.
    /// </summary>
    public enum ViewModelSource
    {
        Main,
        Profile
    }
}
