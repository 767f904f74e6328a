using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Helpers;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The content views of a StackView are its stack's arranged subviews; the Create methods make
    /// a control, append it to the stack and give it back.
    /// </summary>
    public partial class StackView
    {
        /// <summary>
        /// A vertical stack of the given views.
        /// </summary>
        public StackView(IEnumerable<UIView> views)
            : this()
        {
            Views = views.ToArray();
        }

        public UILayoutConstraintAxis Orientation
        {
            get => Axis;
            set => Axis = value;
        }

        /// <summary>
        /// Setting the views appends each one to the stack as an arranged subview.
        /// </summary>
        public override UIView[] Views
        {
            get => Stack.ArrangedSubviews;
            set
            {
                foreach (var view in value ?? new UIView[0])
                {
                    view.RemoveFromSuperview();
                    Stack.AddArrangedSubview(view);
                }
            }
        }

        private nfloat _padding;

        /// <summary>
        /// The same padding on every side of the stack.
        /// </summary>
        public nfloat Padding
        {
            get => _padding;
            set
            {
                _padding = value;
                AllSidesPadding = value;
            }
        }

        /// <summary>
        /// Adds the button and pins it to every side of this view, inset by the margin.
        /// </summary>
        public void AttachButtonToBottomGuideAllSides(UIButton button, nfloat margin)
        {
            AddSubview(button);
            button.TranslatesAutoresizingMaskIntoConstraints = false;
            this.AddConstraints(button.FullSizeOf(this, margin));
        }

        public UIView[] Arrangement
        {
            get => Views;
            set => Views = value;
        }

        /// <summary>
        /// False takes every border off the stack.
        /// </summary>
        public bool WantsLayerBorder
        {
            set
            {
                if (!value)
                {
                    RemoveBorders();
                }
            }
        }

        /// <summary>
        /// Each arranged view, keyed to the view its constraints go on (the view itself).
        /// </summary>
        public Dictionary<UIView, UIView> ConstraintDictionary()
        {
            return Stack.ArrangedSubviews.ToDictionary(view => view, view => view);
        }

        /// <summary>
        /// Insets the stack's content, in top, left, bottom, right order.
        /// </summary>
        protected void SetInsets(nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            Stack.LayoutMargins = new UIEdgeInsets(top, left, bottom, right);
        }

        public void SetMargins(nfloat top, nfloat bottom, nfloat left, nfloat right)
        {
            Stack.LayoutMargins = new UIEdgeInsets(top, left, bottom, right);
        }

        /// <summary>
        /// Lays the stack out again after its content changed.
        /// </summary>
        public void UpdatedLayout()
        {
            Stack.SetNeedsLayout();
            Stack.LayoutIfNeeded();
            SetNeedsLayout();
        }

        /// <summary>
        /// A white card with a soft shadow under it.
        /// </summary>
        public void SetBackgroundThemeWhiteWithShadow()
        {
            BackgroundColor = UIColor.White;
            Layer.ShadowColor = UIColor.Black.CGColor;
            Layer.ShadowOpacity = 0.2f;
            Layer.ShadowRadius = 4;
            Layer.ShadowOffset = new CoreGraphics.CGSize(0, 2);
        }

        public PaddedLabel CreatePaddedLabel(UIFont font, TextAlignment alignment, nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            var label = new PaddedLabel
            {
                Font = font,
                TextAlignment = alignment.ToUITextAlignment(),
                TopPadding = top,
                LeftPadding = left,
                BottomPadding = bottom,
                RightPadding = right
            };
            Stack.AddArrangedSubview(label);
            return label;
        }

        /// <summary>
        /// The third padding is the button's height; the others are its content insets.
        /// </summary>
        public PaddedButton CreatePaddedButton(UIFont font, nfloat top, nfloat left, nfloat height, nfloat right)
        {
            var button = new PaddedButton
            {
                Font = font,
                ContentEdgeInsets = new UIEdgeInsets(top, left, 0, right)
            };
            Stack.AddArrangedSubview(button);
            UIViewFluentLayouts.AddConstraints(this, button.Height().EqualTo(height));
            return button;
        }

        public TwoColumnButtonTextFieldWithImage CreateTwoColumnButtonTextFieldWithImage(UIFont leftFont, UIFont rightFont, UIFont buttonFont, string imageName, TextAlignment rightAlignment, nfloat top, nfloat sides, nfloat bottom)
        {
            var button = new TwoColumnButtonTextFieldWithImage(null, null, null);
            button.LeftLabel.Font = leftFont;
            button.LeftLabel.TopPadding = top;
            button.LeftLabel.BottomPadding = bottom;
            button.LeftLabel.LeftPadding = sides;
            button.RightTextField.Font = rightFont;
            button.RightTextField.TextAlignment = rightAlignment.ToUITextAlignment();
            button.RightTextField.RightPadding = sides;
            button.RightImage = UIImage.FromBundle(imageName);
            button.ImageView.Image = button.RightImage;
            Stack.AddArrangedSubview(button);
            return button;
        }

        public BorderedTextField CreateBorderedTextField(bool useBottomBorder, UIFont font, TextAlignment alignment, UIColor textColor, nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            var field = new BorderedTextField
            {
                Font = font,
                TextAlignment = alignment.ToUITextAlignment(),
                TextColor = textColor,
                UseBottomBorder = useBottomBorder,
                LeftPadding = left,
                RightPadding = right
            };
            Stack.AddArrangedSubview(field);
            return field;
        }

        /// <summary>
        /// The payment provider's logo, 30 points high, at the end of the stack.
        /// </summary>
        public UIImageView CreateSpeedPayLogo()
        {
            var logo = new UIImageView
            {
                Image = UIImage.FromBundle("logo/speedpay_logo"),
                ContentMode = UIViewContentMode.ScaleAspectFit,
                AccessibilityLabel = "SpeedPay"
            };
            Stack.AddArrangedSubview(logo);
            UIViewFluentLayouts.AddConstraints(this, logo.Height().EqualTo(30));
            return logo;
        }
    }
}
