using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Sealed bordered row with a text label and an icon on its right side.
    /// </summary>
    public sealed class LabelWithRightIcon : BorderedView
    {
        public WhiteBackgroundLabel Label;
        public UIImageView IconImageView;

        private string _labelText;
        private string _imageTitle;

        /// <summary>
        /// Both values are required at construction; there is no parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelWithRightIcon(string labelText, string imageTitle)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
        }
    }
}
