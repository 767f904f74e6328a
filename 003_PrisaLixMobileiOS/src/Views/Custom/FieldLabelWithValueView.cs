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

        public FieldLabelWithValueView() : base() { }
        public FieldLabelWithValueView(string fieldAccessibilityID, string valueAccessibilityID) : base() 
        {            
            FieldLabel.AccessibilityIdentifier = fieldAccessibilityID;
            ValueLabel.AccessibilityIdentifier = valueAccessibilityID;
        }

        protected sealed override void CreateView()
        {
            _horizontalStack.AddArrangedSubview(FieldLabel);
            _horizontalStack.AddArrangedSubview(ValueLabel);

            AddSubview(_horizontalStack);
        }

        protected sealed override void CreateConstraints()
        {
            CreateMinHeightConstraint(40);

            _horizontalStack.AutoPinEdgesToSuperviewEdges();

            // Labels sit 20 pt in from the stack's edges. The negative constant on the right edge
            // pulls the value label inward.
            FieldLabel.AutoPinEdge(ALEdge.Left, ALEdge.Left, _horizontalStack, 20);
            ValueLabel.AutoPinEdge(ALEdge.Right, ALEdge.Right, _horizontalStack, -20);

            // Add space between labels
            ValueLabel.ContentEdgeInsets = new UIEdgeInsets(0, 20, 0, 0);
        }
    }
}
