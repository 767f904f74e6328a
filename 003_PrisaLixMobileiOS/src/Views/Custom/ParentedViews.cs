using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Adds a view to its parent when it is made: as an arranged view of a stack, else as a
    /// subview. The top and side margins become the view's layout margins.
    /// </summary>
    public static class ParentedViews
    {
        public static void AddTo(UIView view, nfloat? topMargin, nfloat? sideMargins, UIView parent)
        {
            view.LayoutMargins = new UIEdgeInsets(topMargin ?? 0, sideMargins ?? 0, 0, sideMargins ?? 0);
            switch (parent)
            {
                case StackView stackView:
                    stackView.AddArrangedSubview(view);
                    break;
                case UIStackView stack:
                    stack.AddArrangedSubview(view);
                    break;
                case null:
                    break;
                default:
                    parent.AddSubview(view);
                    break;
            }
        }
    }
}
