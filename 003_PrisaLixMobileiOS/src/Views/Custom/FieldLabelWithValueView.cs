using System.Windows.Input;
using Cirrious.FluentLayouts.Touch;
using PureLayout.Net;
using UIKit;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Constants;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Row with a field caption of up to two lines on the left and a value on the right, at least
    /// 40 pt tall.
    /// </summary>
    public sealed class FieldLabelWithValueView : BaseView
    {
        private readonly UIStackView _horizontalStack = new UIStackView();
        public readonly PaddedLabel FieldLabel = new PaddedLabel
        {
            Lines = 2
        };
        public readonly PaddedLabel ValueLabel = new PaddedLabel();

        public FieldLabelWithValueView() : base() { Initialize(); }
        public FieldLabelWithValueView(string fieldAccessibilityID, string valueAccessibilityID) : base() 
        {            
            FieldLabel.AccessibilityIdentifier = fieldAccessibilityID;
            ValueLabel.AccessibilityIdentifier = valueAccessibilityID;
            Initialize();
        }

        /// <summary>
        /// A row captioned with the title.
        /// </summary>
        public FieldLabelWithValueView(string title) : this()
        {
            Title = title;
        }

        /// <summary>
        /// A row with the given insets, separator line and tap, known by the id.
        /// </summary>
        public FieldLabelWithValueView(UIEdgeInsets padding, UIEdgeInsets margin, bool showSeparator, bool tappable, string id) : this()
        {
            FieldLabel.ContentEdgeInsets = padding;
            LayoutMargins = margin;
            Separator = showSeparator ? UITableViewCellSeparatorStyle.SingleLine : UITableViewCellSeparatorStyle.None;
            _tappable = tappable;
            Id = id;
        }

        private readonly UIView _separatorLine = new UIView { BackgroundColor = UIColor.FromRGB(0xED, 0xEE, 0xED) };
        private UITapGestureRecognizer _tapGesture;
        private ICommand _clickedCommand;
        private bool _tappable = true;
        private bool _marginBelow;

        /// <summary>
        /// The row's name; a tap hands it to ClickedCommand.
        /// </summary>
        public string Id { get; set; }

        public string Title
        {
            get => FieldLabel.Text;
            set => FieldLabel.Text = value;
        }

        public string Value
        {
            get => ValueLabel.Text;
            set => ValueLabel.Text = value;
        }

        /// <summary>
        /// Run with the row's Id when the row is tapped.
        /// </summary>
        public ICommand ClickedCommand
        {
            get => _clickedCommand;
            set
            {
                _clickedCommand = value;
                if (_tappable && _tapGesture == null && value != null)
                {
                    _tapGesture = new UITapGestureRecognizer(() => _clickedCommand?.Execute(Id));
                    AddGestureRecognizer(_tapGesture);
                }
            }
        }

        /// <summary>
        /// A line under the row unless None.
        /// </summary>
        public UITableViewCellSeparatorStyle Separator
        {
            get => _separatorLine.Hidden ? UITableViewCellSeparatorStyle.None : UITableViewCellSeparatorStyle.SingleLine;
            set => _separatorLine.Hidden = value == UITableViewCellSeparatorStyle.None;
        }

        /// <summary>
        /// True leaves a larger gap below the row in its stack.
        /// </summary>
        public bool MarginBelow
        {
            get => _marginBelow;
            set
            {
                _marginBelow = value;
                if (Superview is UIStackView stack)
                {
                    stack.SetCustomSpacing(value ? stack.Spacing + 20 : stack.Spacing, this);
                }
            }
        }

        /// <summary>
        /// Pins the row's sides to the parent's and centres it horizontally.
        /// </summary>
        public void PinToSidesCenterX(UIView parent)
        {
            parent.AddConstraints(this.AtLeftOf(parent), this.AtRightOf(parent), this.WithSameCenterX(parent));
        }

        /// <summary>
        /// A caption label styled like a row's title.
        /// </summary>
        public static UILabel FieldLabelTitleView(string text, UITextAlignment alignment, string fontName, nfloat fontSize, UIColor textColor, int numberOfLines = 1)
        {
            return new UILabel
            {
                Text = text,
                TextAlignment = alignment,
                Font = UIFont.FromName(fontName, fontSize),
                TextColor = textColor,
                Lines = numberOfLines
            };
        }

        protected sealed override void CreateView()
        {
            _horizontalStack.AddArrangedSubview(FieldLabel);
            _horizontalStack.AddArrangedSubview(ValueLabel);

            AddSubview(_horizontalStack);
            AddSubview(_separatorLine);
        }

        protected sealed override void CreateConstraints()
        {
            CreateMinHeightConstraint(40);

            _horizontalStack.AutoPinEdgesToSuperviewEdges();

            // Labels sit 20 pt in from the stack's edges. The stack's layout margins
            // supply the inset on both sides.
            _horizontalStack.LayoutMarginsRelativeArrangement = true;
            _horizontalStack.LayoutMargins = new UIEdgeInsets(0, 20, 0, 20);

            _separatorLine.AutoPinEdge(ALEdge.Left, ALEdge.Left, this, 20);
            _separatorLine.AutoPinEdge(ALEdge.Right, ALEdge.Right, this, -20);
            _separatorLine.AutoPinEdge(ALEdge.Bottom, ALEdge.Bottom, this);
            _separatorLine.AutoSetDimension(ALDimension.Height, 1);

            // Add space between labels
            ValueLabel.ContentEdgeInsets = new UIEdgeInsets(0, 20, 0, 0);
        }
    }
}
