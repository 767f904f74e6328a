using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// UILabel with padding on each side, plus named text themes.
    /// </summary>
    public class PaddedLabel : UILabel
    {
        private readonly NSMutableDictionary _attributes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedLabel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedLabel(string accessibilityID)
        {
        }

        public nfloat LeftPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat RightPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat TopPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat BottomPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Shorthand setters. SidesPadding covers left and right, TopBottomPadding covers top and
        /// bottom, and AllPadding covers all four sides.
        /// </summary>
        public nfloat SidesPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat TopBottomPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat AllPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public NSParagraphStyle ParagraphStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Nullable, so null can mean "no explicit line height", which is distinct from zero.
        /// </summary>
        public nfloat? LineHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Text and AttributedText are sealed overrides, so subclasses such as WhiteBackgroundLabel
        /// cannot change how text is set.
        /// </summary>
        public sealed override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public NSDictionary Attributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public sealed override NSAttributedString AttributedText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Sealed draw override. The padding properties above are expected to take effect in
        /// drawing rather than in the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void DrawText(CGRect rect)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseSectionHeaderTheme()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseGreyLabelMuchTopPaddingTheme()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UsePaymentsRemainingTextStyle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseGenericItalicsTextStyle()
        {
        }
    }
}
