using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class LabelWithLeftIcon
    {
        /// <summary>
        /// No icon yet, the content inset by the margin on every side.
        /// </summary>
        public LabelWithLeftIcon(nfloat margin)
            : this((UIImage)null, false, false)
        {
            LayoutMargins = new UIEdgeInsets(margin, margin, margin, margin);
        }
    }
}
