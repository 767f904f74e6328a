using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class BorderedView
    {
        /// <summary>
        /// A line of the given colour along the top and/or the bottom (the widths say which and how
        /// thick), starting the indent in from the left.
        /// </summary>
        public BorderedView(nfloat indent, UIColor color, nfloat borderWidthTop = default, nfloat borderWidthBottom = default)
            : this()
        {
            LayoutMargins = new UIEdgeInsets(0, indent, 0, 0);
            BorderColor = color;
            BorderHeight = borderWidthTop > 0 ? borderWidthTop : borderWidthBottom;
            UseTopBorder = borderWidthTop > 0;
            UseBottomBorder = borderWidthBottom > 0;
        }
    }
}
