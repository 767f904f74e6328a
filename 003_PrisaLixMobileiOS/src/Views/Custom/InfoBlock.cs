using UIKit;
using static PrisaLix.Mobile.iOS.UIColorsFormatter;
using PureLayout.Net;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Off-white block that lays out its content in a vertical stack with 40 pt spacing.
    /// </summary>
    public sealed class InfoBlock : BorderedView
    {
        private UIView _verticleLine = new UIView();
        public UIStackView MainContentStackView { get; private set; } = new UIStackView();

        public InfoBlock() : base()
        {
            CreateView();
            CreateConstraints();
            CreateBindings();
        }

        /// <summary>
        /// A block in the given background colour, with its border lines in the given colour.
        /// </summary>
        public InfoBlock(UIColor backgroundColor, UIColor lineColor) : this()
        {
            BackgroundColor = backgroundColor;
            _verticleLine.BackgroundColor = lineColor;
            BorderColor = lineColor;
        }

        private void CreateView()
        {
            BackgroundColor = _OFF_WHITE_COLOR;

            // Horizontal with main content.
            // Main content can have another stack view inside.
            var mainHorizontalStackView = new UIStackView()
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Distribution = UIStackViewDistribution.FillEqually,
                Alignment = UIStackViewAlignment.Top
            };

            // Distribute the main content vertically
            MainContentStackView.Distribution = UIStackViewDistribution.FillEqually;
            MainContentStackView.Spacing = 40;
            MainContentStackView.Axis = UILayoutConstraintAxis.Vertical;

            // Add views to the main horizontal stack
            mainHorizontalStackView.AddArrangedSubview(MainContentStackView);

            // Set a padding
            mainHorizontalStackView.LayoutMargins = new UIEdgeInsets(20, 20, 20, 40);
            mainHorizontalStackView.LayoutMarginsRelativeArrangement = true;
            AddSubview(mainHorizontalStackView);
        }

        private void CreateConstraints()
        {
            // Bottom anchor is required for fitting card. Top and leading will pin on their own
            MainContentStackView.Superview.AutoPinEdgesToSuperviewEdges();
        }

        private void CreateBindings()
        {
        }
    }
}
