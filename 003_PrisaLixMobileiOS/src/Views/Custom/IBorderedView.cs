using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A view that draws its own top and bottom border lines as layers.
    /// </summary>
    public interface IBorderedView
    {
        bool UseTopBorder { set; }

        bool UseBottomBorder { set; }

        UIColor BorderColor { set; }

        nfloat BorderHeight { set; }

        void SetBorders();

        void SetBorderColors();

        void UpdateBorderSizes();
    }
}
