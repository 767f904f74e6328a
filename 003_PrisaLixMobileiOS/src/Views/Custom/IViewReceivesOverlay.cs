using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Implemented by views whose top and bottom halves take the background of the views next to
    /// them.
    /// </summary>
    public interface IViewReceivesOverlay
    {
        bool ReceivesTop { get; }

        bool ReceivesBottom { get; }

        UIView RelativeTopView { set; }

        UIView RelativeBottomView { set; }
    }
}
