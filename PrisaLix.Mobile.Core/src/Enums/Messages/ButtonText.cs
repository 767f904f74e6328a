namespace PrisaLix.Mobile.Core.Enums.Messages
{
    /// <summary>
    /// Button captions of the error notifications.
    /// </summary>
    public static class ButtonText
    {
        public const string OK = "OK";
        public const string Cancel = "Cancel";
        public const string Proceed = "Proceed";
    }
}
