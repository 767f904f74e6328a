namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Names of the web documents the screens show, as written to the log.
    /// </summary>
    public static class ViewsDocument
    {
        public const string CustomerRefunds = "CustomerRefunds";
    }
}
