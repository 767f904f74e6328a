namespace PrisaLix.Mobile.Core.Managers
{
    /// <summary>
    /// ConfigManager answers this from whether the chat SDK has been initialized.
    /// </summary>
    public interface IConfigManager
    {
        bool WelraRaLiveChatEnabled();
    }
}
