namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// The values of the yes/no display flags the screens read.
    /// </summary>
    public static class ConstVariables
    {
        public const string YES = "YES";

        public const string NO = "NO";
    }
}
