using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The button's title by the names a UIButton uses.
    /// </summary>
    public sealed partial class ButtonWithImage
    {
        public string Title
        {
            get => TitleLabel.Text;
            set => TitleLabel.Text = value;
        }

        public UIFont Font
        {
            get => TitleLabel.Font;
            set => TitleLabel.Font = value;
        }

        public UIControlContentHorizontalAlignment HorizontalAlignment
        {
            set => TitleLabel.TextAlignment = value == UIControlContentHorizontalAlignment.Center ? UITextAlignment.Center
                : value == UIControlContentHorizontalAlignment.Right ? UITextAlignment.Right : UITextAlignment.Left;
        }

        /// <summary>
        /// The title sits in the middle of the button's height whatever is set; only centring is
        /// used.
        /// </summary>
        public UIControlContentVerticalAlignment VerticalAlignment { get; set; }

        public bool AdjustsFontSizeToFitWidth
        {
            get => TitleLabel.AdjustsFontSizeToFitWidth;
            set => TitleLabel.AdjustsFontSizeToFitWidth = value;
        }

        public nfloat MinimumScaleFactor
        {
            get => TitleLabel.MinimumScaleFactor;
            set => TitleLabel.MinimumScaleFactor = value;
        }
    }
}
