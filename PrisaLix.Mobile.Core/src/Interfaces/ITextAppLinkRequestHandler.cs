using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Handles a Text AppLink Request
    /// </summary>
    public interface ITextAppLinkRequestHandler
    {
        /// <summary>
        /// Handles a Text AppLink Navigation Request
        /// </summary>
        /// <param name="navigationparam">The navigation param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HandleTextAppLinkNavigationRequest(string navigationparam);
    }
}
