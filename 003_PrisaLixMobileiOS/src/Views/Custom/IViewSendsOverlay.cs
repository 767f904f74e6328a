using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Implemented by views that can hand their top or bottom edge, or its border, to an overlay;
    /// the two After methods run once the overlay has taken that part.
    /// </summary>
    public interface IViewSendsOverlay
    {
        bool SendsTopBorder { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool SendsBottomBorder { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool SendsTop { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool SendsBottom { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AfterSendTopReceived();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AfterSendBottomReceived();
    }
}
