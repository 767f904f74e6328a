namespace PrisaLix.Mobile.Resources.Messages
{
    /// <summary>
    /// Small texts joined into list rows.
    /// </summary>
    public static class Miscellaneous
    {
        public const string SpaceText = " ";
        public const string CheckNumberText = "Check #";
    }
}
