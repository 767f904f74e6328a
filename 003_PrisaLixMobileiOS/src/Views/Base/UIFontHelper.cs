using System;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Fonts of the payment screens.
    /// </summary>
    public static class UIFontHelper
    {
        public static UIFont Bold(nfloat? size = null)
        {
            return UIFont.FromName(FontFileNames.MarkProBold, size ?? 16);
        }
    }
}
