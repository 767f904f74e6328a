using System.Collections.Specialized;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Describes one URL navigation request: the raw url plus its query parameters, which may hold
    /// several values per key.
    /// </summary>
    public interface IUrlNavigator
    {
        /// <summary>
        /// The url for navigation
        /// </summary>
        string Url { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The dictionary of navigation parameters
        /// </summary>
        NameValueCollection Parameters { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
