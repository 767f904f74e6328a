using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public static class LabelFontExtensions
    {
        /// <summary>
        /// Gives the label the font at the given size and returns the label.
        /// </summary>
        public static T WithFont<T>(this T label, UIFont font, nfloat size) where T : UILabel
        {
            label.Font = font.WithSize(size);
            return label;
        }
    }
}
