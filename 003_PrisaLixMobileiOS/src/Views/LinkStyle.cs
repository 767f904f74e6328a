namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// How a link button looks: NoIconLink is its title alone.
    /// </summary>
    public enum LinkStyle
    {
        NoIconLink,
    }
}
