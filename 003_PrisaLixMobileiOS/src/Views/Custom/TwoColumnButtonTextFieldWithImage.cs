/*
 * A bordered row with a label on the left and, on the right, a StackView holding a text field, an
 * image, a button and a hint label. Only the three-id constructor creates a tap recognizer. A tap
 * focuses the text field when it is visible, then runs ClickCommand with a null parameter. The
 * recognizer is attached whenever the view is about to move to a superview and detached when the
 * view is removed.
 */
using System.Windows.Input;
using UIKit;
using PureLayout.Net;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class TwoColumnButtonTextFieldWithImage : BorderedView
    {
        private readonly UIStackView HorizontalStack = new UIStackView();
        public readonly WhiteBackgroundLabel LeftLabel = new WhiteBackgroundLabel();
        public readonly PaddedTextField RightTextField = new PaddedTextField();
        /// <summary>
        /// Another name for RightTextField; it returns the same instance.
        /// </summary>
        public PaddedTextField RightValue => RightTextField;
        public readonly UIImageView ImageView = new UIImageView();
        public UIImage RightImage;
        /// <summary>
        /// Stays null unless the three-id constructor ran, so the other constructors leave the row
        /// without a tap.
        /// </summary>
        private readonly UIGestureRecognizer ButtonGesture;
        private ICommand _clickCommand = null;

        public bool RightTextFieldVisible
        {
            set { RightTextField.Hidden = !value; }
        }

        public bool RightImageViewVisible
        {
            set { ImageView.Hidden = !value; }
        }

        public ICommand ClickCommand
        {
            set { _clickCommand = value; }
        }

        public TwoColumnButtonTextFieldWithImage() : base()
        {
            CreateView();
            CreateConstraints();
        }
        /// <summary>
        /// Sets ids on the text field and image only; no tap recognizer is made and visibility is
        /// left as is.
        /// </summary>
        public TwoColumnButtonTextFieldWithImage(string RightTextFieldId, string RightImageId) : base()
        {
            RightTextField.AccessibilityIdentifier = RightTextFieldId;
            ImageView.AccessibilityIdentifier = RightImageId;

            CreateView();
            CreateConstraints();
        }
        public TwoColumnButtonTextFieldWithImage(string accessibilityID, string leftLabelAccessibilityID, string rightValueAccessibilityID) : base()
        {
            AccessibilityIdentifier = accessibilityID;
            LeftLabel.AccessibilityIdentifier = leftLabelAccessibilityID;
            RightTextField.AccessibilityIdentifier = rightValueAccessibilityID;

            ButtonGesture = new UITapGestureRecognizer(OnTap);
            CreateView();
            CreateConstraints();
            UserInteractionEnabled = true;

            // Defaults for the tappable form: the text field is shown and the image is hidden.
            RightTextFieldVisible = true;
            RightImageViewVisible = false;
        }

        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);

            // Null on the two constructors that make no recognizer, so nothing is attached for
            // them.
            if (ButtonGesture != null)
                AddGestureRecognizer(ButtonGesture);
        }

        public sealed override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();

            if (ButtonGesture != null)
                RemoveGestureRecognizer(ButtonGesture);
        }

        protected sealed override void CreateView()
        {
            HorizontalStack.Axis = UILayoutConstraintAxis.Horizontal;
            HorizontalStack.Distribution = UIStackViewDistribution.FillEqually;

            // Setup the left and right stuff
            LeftLabel.Lines = 0;
            RightTextField.BackgroundColor = UIColorsFormatter._OFF_WHITE_COLOR;
            RightTextField.Padding = new CoreGraphics.CGPoint(x: 25, y: 0);

            HorizontalStack.AddArrangedSubview(LeftLabel);

            // StackView wraps each added view in a holder whose height is fixed at the view's
            // frame height at the moment it is added.
            var rightStackView = new StackView(UILayoutConstraintAxis.Horizontal);
            rightStackView.AddArrangedSubview(RightTextField);
            rightStackView.AddArrangedSubview(ImageView);
            rightStackView.AddArrangedSubview(Button);
            rightStackView.AddArrangedSubview(HintLabel);

            HorizontalStack.AddArrangedSubview(rightStackView);

            AddSubview(HorizontalStack);
        }

        protected sealed override void CreateConstraints()
        {
            CreateMinHeightConstraint(70);

            HorizontalStack.AutoPinEdgesToSuperviewEdges();

            // The label takes 49% of the stack's width; the right-side stack fills what remains.
            LeftLabel.AutoMatchDimension(ALDimension.Width, ALDimension.Width, HorizontalStack, 0.49f);
        }

        private void OnTap()
        {
            // A hidden text field is not focused, but the command still runs.
            if (!RightTextField.Hidden)
                RightTextField.BecomeFirstResponder();

            _clickCommand?.Execute(null);
        }
    }
}
