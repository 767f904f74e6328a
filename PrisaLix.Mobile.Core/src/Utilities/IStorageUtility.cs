/*
 * Declares a check of whether the live-chat SDK has been initialized.
 */
namespace PrisaLix.Mobile.Core.Utilities
{
    public interface IStorageUtility
    {
        bool WelraRaChatInitialized();
    }
}
