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

        /// <summary>
        /// Performs the light impact of a tap.
        /// </summary>
        void Generate();

        /// <summary>
        /// Performs the tick of a selection change.
        /// </summary>
        void Selection();

        /// <summary>
        /// Performs the feedback of a notification of the given kind.
        /// </summary>
        void SetNotification(HapticNotificationType type);
    }
}
