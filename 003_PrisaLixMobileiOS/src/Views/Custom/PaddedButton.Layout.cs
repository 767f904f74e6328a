using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class PaddedButton
    {
        /// <summary>
        /// The brand's primary button colour and the colour of a disabled button.
        /// </summary>
        private const string PrimaryColorHex = "#003D79";
        private const string DisabledColorHex = "#A3A3A3";

        /// <summary>
        /// Made inside the parent, with the given top and side margins.
        /// </summary>
        public PaddedButton(nfloat topMargin, nfloat? sideMargins, UIView parent = null)
        {
            ParentedViews.AddTo(this, topMargin, sideMargins, parent);
        }

        /// <summary>
        /// A button that fills its row lines its title up with the row's full width.
        /// </summary>
        public bool ShouldFillWidth
        {
            set => ContentHorizontalAlignment = value ? UIControlContentHorizontalAlignment.Fill : UIControlContentHorizontalAlignment.Center;
        }

        public bool ShouldHaveBlackBorders
        {
            set
            {
                Layer.BorderColor = value ? UIColor.Black.CGColor : UIColor.Clear.CGColor;
                Layer.BorderWidth = value ? 1 : 0;
            }
        }
    }
}
