using System;
using PrisaLix.Mobile.Core.Validation;
using MvvmCross.Platforms.Ios.Binding.Views;
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Bordered error row with a square icon on the left and a wrapping message. It starts hidden.
    /// </summary>
    public sealed partial class InlineValidationView : BorderedMvxView
    {
        public UIImageView IconView;
        public UILabel ErrorLabel;

        private ValidationType _validationType;

        /// <summary>
        /// Hides the icon's layer along with the view itself.
        /// </summary>
        public sealed override bool Hidden
        {
            set
            {
                IconView.Layer.Hidden = value;
                base.Hidden = value;
            }
        }

        /// <summary>
        /// Setting this rebuilds the binding for the new type. It must be set before the view model
        /// arrives, because the ViewModel setter reads _validationType to pick the text.
        /// </summary>
        public ValidationType ValidationType
        {
            set
            {
                _validationType = value;
                CreateBinding();
            }
        }

        /// <summary>
        /// A null value leaves the previous text in place. Every type shows the first error
        /// message.
        /// </summary>
        public IValidatableObject ViewModel
        {
            set
            {
                if (value != null)
                {
                    switch (_validationType)
                    {
                        case ValidationType.Picker:
                            ErrorLabel.Text = value.FirstErrorMessage;
                            break;
                        case ValidationType.RadioButton:
                            ErrorLabel.Text = value.FirstErrorMessage;
                            break;
                        case ValidationType.Single:
                        default:
                            ErrorLabel.Text = value.FirstErrorMessage;
                            break;
                    }
                }
            }
        }

        public InlineValidationView() : base() { Initialize(); }
        public InlineValidationView(string accessibilityID) : base() { AccessibilityIdentifier = accessibilityID; Initialize(); }

        /// <summary>
        /// Hidden is set last because its setter touches IconView, which exists only after
        /// CreateView.
        /// </summary>
        private void Initialize()
        {
            CreateView();
            CreateConstraints();

            // Validation is not displayed by default.
            Hidden = true;
        }

        private void CreateView()
        {
            // Change the corner radius for rounded corners.
            Layer.CornerRadius = 2.0f;

            // Set light gray border.
            SetBorders(BorderType.ALL, UIColorsFormatter._LIGHTEST_GRAY_COLOR);

            // Warning icon.
            IconView = new UIImageView();
            IconView.SetBorders(BorderType.RIGHT);

            AddSubview(IconView);

            // Error error text.
            ErrorLabel = new PaddedLabel
            {
                LeftPadding = 10.0f,
                BottomPadding = 2.0f,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                TextColor = UIColorsFormatter._CROSS_IN_VALIDATION_COLOR
            };

            AddSubview(ErrorLabel);
        }

        private void CreateConstraints()
        {
            IconView.AutoPinEdge(ALEdge.Left, ALEdge.Left, this);
            IconView.AutoPinEdge(ALEdge.Top, ALEdge.Top, this);
            IconView.AutoPinEdge(ALEdge.Bottom, ALEdge.Bottom, this);
            // Width equals to the height, make it square.
            IconView.AutoMatchDimension(ALDimension.Width, ALDimension.Height, this);

            // Make sure the error will not be partially hidden by the keyboard.
            AutoMinMargin(ALDimension.Height, WindowSizeLarge ? 50 : 110);

            ErrorLabel.AutoPinEdge(ALEdge.Left, ALEdge.Right, IconView);
            ErrorLabel.AutoPinEdge(ALEdge.Top, ALEdge.Top, this);
            ErrorLabel.AutoPinEdge(ALEdge.Right, ALEdge.Right, this);
            ErrorLabel.AutoPinEdge(ALEdge.Bottom, ALEdge.Bottom, this);
            // The label height follows the icon, which spans the full height of the view.
            ErrorLabel.AutoMatchDimension(ALDimension.Height, ALDimension.Height, IconView);
        }

        /// <summary>
        /// Update the error by using two way binding.
        /// </summary>
        protected void CreateBinding()
        {
            // Picker and RadioButton bind the whole ViewModel so the setter picks the text. Single
            // binds the label straight to the first error message.
            switch (_validationType)
            {
                case ValidationType.Picker:
                    CreateBinding(this, set => set.For(nameof(ViewModel)).To(ioView => ioView.ValidatableObject));
                    break;
                case ValidationType.RadioButton:
                    CreateBinding(this, set => set.For(nameof(ViewModel)).To(ioView => ioView.ValidatableObject));
                    break;
                case ValidationType.Single:
                default:
                    CreateBinding(ErrorLabel, set => set.For(view => view.Text).To((IValidatableObject vm) => vm.FirstErrorMessage));
                    break;
            }
        }
    }
}
