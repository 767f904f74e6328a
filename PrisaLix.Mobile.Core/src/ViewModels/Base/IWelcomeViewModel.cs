namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Marks the screens shown before sign-in completes.
    /// </summary>
    public interface IWelcomeViewModel
    {
    }
}
