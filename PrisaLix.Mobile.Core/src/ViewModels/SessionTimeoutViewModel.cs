using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The notice shown when the session has timed out.
    /// </summary>
    public sealed class SessionTimeoutViewModel : MvxViewModel
    {
    }
}
