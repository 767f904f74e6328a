using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The space around a view on each side, set side by side (Vertical and Horizontal set two at
    /// once); it turns into a UIEdgeInsets where one is expected.
    /// </summary>
    public sealed class Thickness
    {
        /// <summary>
        /// The points of one grid unit.
        /// </summary>
        private const float UnitSize = 8;

        public nfloat Top { get; set; }

        public nfloat Bottom { get; set; }

        public nfloat Left { get; set; }

        public nfloat Right { get; set; }

        public nfloat Vertical
        {
            set
            {
                Top = value;
                Bottom = value;
            }
        }

        public nfloat Horizontal
        {
            set
            {
                Left = value;
                Right = value;
            }
        }

        /// <summary>
        /// The points of the given number of grid units.
        /// </summary>
        public static nfloat SizeToUnit(float units) => units * UnitSize;

        public static implicit operator UIEdgeInsets(Thickness thickness)
            => thickness == null ? new UIEdgeInsets() : new UIEdgeInsets(thickness.Top, thickness.Left, thickness.Bottom, thickness.Right);
    }
}
