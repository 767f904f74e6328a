/*
 * Declares how a view takes part in overlays. It reports whether it sends a top or bottom border,
 * accepts write-only top and bottom flags, and gets a hook after each send is received.
 */
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public interface IViewSendsOverlay
    {
        bool SendsTopBorder { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool SendsBottomBorder { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool SendsTop { [MethodImpl(MethodImplOptions.NoInlining)] set; }

        bool SendsBottom { [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AfterSendTopReceived();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AfterSendBottomReceived();
    }
}
