using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Haptic engine interface
    /// </summary>
    public interface IHapticEngine
    {
        /// <summary>
        /// Performs a haptic response
        /// </summary>
        /// <param name="response">the response</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Response(HapticResponse response);
    }
}
