/*
 * A bordered row with a multi-line label on the left and a padded text field on the right, laid
 * out in a horizontal stack at least 70 points tall. The three-id constructor creates both
 * controls before CreateView and CreateConstraints, which configure and constrain them.
 */
using CoreGraphics;
using UIKit;
using PureLayout.Net;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class TwoColumnButtonTextField : BorderedView
    {
        private readonly UIStackView HorizontalStack = new UIStackView();
        public WhiteBackgroundLabel LeftLabel { get; private set; }
        public PaddedTextField RightTextField { get; private set; }
        /// <summary>
        /// Write-only switch that hides the text field when false; it acts on RightTextField, which
        /// the three-id constructor creates.
        /// </summary>
        public bool ShowRightTextField
        {
            set
            {
                RightTextField.Hidden = !value;
            }
        }

        /// <summary>
        /// Calls CreateButtonView instead of CreateView and CreateConstraints.
        /// </summary>
        public TwoColumnButtonTextField() : base() { CreateButtonView(); }
        public TwoColumnButtonTextField(string accessibilityID, string leftLabelAccessibilityID, string rightValueAccessibilityID) : base()
        {
            AccessibilityIdentifier = accessibilityID;

            LeftLabel = new WhiteBackgroundLabel
            {
                AccessibilityIdentifier = leftLabelAccessibilityID
            };

            RightTextField = new PaddedTextField
            {
                AccessibilityIdentifier = rightValueAccessibilityID
            };

            // Runs after both controls are assigned, since CreateView configures and adds them.
            CreateView();
            CreateConstraints();
        }

        /// <summary>
        /// Creates this view and its subviews.
        /// </summary>
        private void CreateView()
        {
            HorizontalStack.Axis = UILayoutConstraintAxis.Horizontal;
            HorizontalStack.Distribution = UIStackViewDistribution.FillEqually;

            // Setup the left and right stuff
            LeftLabel.Lines = 0;
            RightTextField.BackgroundColor = UIColorsFormatter._OFF_WHITE_COLOR;
            // Insets the field's text 25 points horizontally and 0 vertically.
            RightTextField.Padding = new CGPoint(x: 25, y: 0);

            HorizontalStack.AddArrangedSubview(LeftLabel);
            HorizontalStack.AddArrangedSubview(RightTextField);

            AddSubview(HorizontalStack);
        }

        /// <summary>
        /// Respond to constraints on label and image.
        /// </summary>
        private void CreateConstraints()
        {
            CreateMinHeightConstraint(70);

            HorizontalStack.AutoPinEdgesToSuperviewEdges();

            // The label takes 49% of the stack's width; for a 400-point row that is 196 points.
            LeftLabel.AutoMatchDimension(ALDimension.Width, ALDimension.Width, HorizontalStack, 0.49f);

            // The text field gets a fixed width: 210 points when WindowSizeLarge is true,
            // otherwise 345.
            RightTextField.AutoSetDimension(ALDimension.Width, WindowSizeLarge ? 210 : 345);
        }
    }
}
