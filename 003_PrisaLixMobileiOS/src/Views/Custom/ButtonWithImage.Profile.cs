using System;
using Cirrious.FluentLayouts.Touch;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class ButtonWithImage
    {
        /// <summary>
        /// Least height a finger can hit.
        /// </summary>
        private const float TouchableHeight = 44f;

        /// <summary>
        /// The button's height as a share of another view's: that view's height divided by scale.
        /// </summary>
        public FluentLayout WithScaledHeight(UIKit.UIView other, nfloat scale)
        {
            return this.Height().EqualTo().HeightOf(other).Times(1 / scale);
        }

        /// <summary>
        /// Keeps the button at least as tall as a finger needs.
        /// </summary>
        public void SetTouchableHeight()
        {
            MinHeight = (nfloat)Math.Max(MinHeight, TouchableHeight);
        }
    }
}
