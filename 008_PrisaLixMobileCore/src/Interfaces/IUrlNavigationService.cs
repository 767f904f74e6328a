using System.Runtime.CompilerServices;
using MvvmCross.Navigation;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The URL navigation service
    /// </summary>
    public interface IUrlNavigationService : IMvxNavigationFacade
    {
        /// <summary>
        /// Parses the URL and sets the corresponding ViewModel's properties
        /// </summary>
        /// <param name="url">the url as a string</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetViewModelStore(string url);
    }
}
