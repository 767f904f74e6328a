using System;
using CoreGraphics;
using UIKit;
using static PrisaLix.Mobile.iOS.UIColorsFormatter;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Provides a `UITextView` with some default styles.
    /// </summary>
    public partial class PaddedTextView : UITextView
    {
        /// <summary>
        /// Each padding setter replaces only its own sides of TextContainerInset and keeps the
        /// rest.
        /// </summary>
        public nfloat LeftPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(TextContainerInset.Top, value, TextContainerInset.Bottom, TextContainerInset.Right);
            }
        }

        public nfloat RightPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(TextContainerInset.Top, TextContainerInset.Left, TextContainerInset.Bottom, value);
            }
        }

        public nfloat TopPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(value, TextContainerInset.Left, TextContainerInset.Bottom, TextContainerInset.Right);
            }
        }

        public nfloat BottomPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(TextContainerInset.Top, TextContainerInset.Left, value, TextContainerInset.Right);
            }
        }

        public nfloat SidesPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(TextContainerInset.Top, value, TextContainerInset.Bottom, value);
            }
        }

        public nfloat TopBottomPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(value, TextContainerInset.Left, value, TextContainerInset.Right);
            }
        }

        public nfloat AllSidesPadding
        {
            set
            {
                TextContainerInset = new UIEdgeInsets(value, value, value, value);
            }
        }

        public PaddedTextView() : base()
        {
            SetPadding();
        }

        public PaddedTextView(string accessibilityID) : base()
        {
            AccessibilityIdentifier = accessibilityID;
            UserInteractionEnabled = true;
            SetPadding();
        }

        /// <summary>
        /// Made inside the parent, with the given top and side margins.
        /// </summary>
        public PaddedTextView(nfloat topMargin, nfloat? sideMargins, UIView parent)
            : this()
        {
            ParentedViews.AddTo(this, topMargin, sideMargins, parent);
        }

        /// <summary>
        /// Text insets given side by side, e.g. (0, 14, 0, 14); a side left out keeps the 10 pt
        /// default.
        /// </summary>
        public PaddedTextView(nfloat? top = null, nfloat? left = null, nfloat? bottom = null, nfloat? right = null)
            : this()
        {
            TextContainerInset = new UIEdgeInsets(top ?? 10, left ?? 10, bottom ?? 10, right ?? 10);
        }

        /// <summary>
        /// The most lines the text takes; 0 for no limit.
        /// </summary>
        public nint Lines
        {
            get => TextContainer.MaximumNumberOfLines;
            set => TextContainer.MaximumNumberOfLines = value;
        }

        public UILineBreakMode LineBreakMode
        {
            get => TextContainer.LineBreakMode;
            set => TextContainer.LineBreakMode = value;
        }

        /// <summary>
        /// Both constructors start with a 10 pt inset on every side.
        /// </summary>
        private void SetPadding()
        {
            TextContainerInset = new UIEdgeInsets(10, 10, 10, 10);
            /* Text appearance: 
             * font: HelveticaNeue, 12pt
             */
            Font = AppStyles.NormalReadingFont(AppStyles._SMALL_FONT_SIZE);
        }

        // Use this style for section titles
        public void UseSectionCaptionTheme()
        {
            // Font - Helvetica Neue Regular 12pt
            Font = AppStyles.Instance.T12;

            // Text color - #9B9B9B
            TextColor = _GLOBAL_GREY_TEXT_COLOR.GetMappedColor();
        }

        // Use this style for sub title
        public void UseGreyLabelMuchTopPaddingTheme()
        {
            // Font - Helvetica Neue Light 15pt
            Font = AppStyles.Instance.T15;

            // Text color - #9B9B9B
            TextColor = _GLOBAL_GREY_TEXT_COLOR.GetMappedColor();

            // Replaces the default 10 pt top inset with 30 pt.
            TopPadding = 30;
        }

        /// <summary>
        /// Set the text view for set rich links in the text body
        /// </summary>
        public void SetPropertiesForLinking()
        {
            // UIKit data detectors take effect only when the text view is not editable.
            DataDetectorTypes = UIDataDetectorType.Link;
            LinkTextAttributes = new UIStringAttributes { ForegroundColor =  UIColor.Gray, UnderlineStyle = NSUnderlineStyle.Single };
            TextColor = _OFF_WHITE_TEXT_COLOR.GetMappedColor();
            Font = AppStyles.NormalReadingFont(AppStyles._MEDIUM_FONT_SIZE);
        }
    }
}
