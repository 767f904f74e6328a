using System;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using MvvmCross;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core.Services;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        private UIScrollView _keyboardFriendlyScrollView;
        private UIStackView _contentStackView;

        /// <summary>
        /// The vertical stack the screen's content goes in: in the screen's scroll view when the
        /// whole screen scrolls, else in the screen's view. Made and added on first use.
        /// </summary>
        protected UIStackView ContentStackView
        {
            get
            {
                if (_contentStackView == null)
                {
                    _contentStackView = new UIStackView { Axis = UILayoutConstraintAxis.Vertical };
                    if (UseScrollViewForEntireView)
                    {
                        if (KeyboardFriendlyScrollView.Superview == null)
                            View.AddSubview(KeyboardFriendlyScrollView);
                        KeyboardFriendlyScrollView.AddSubview(_contentStackView);
                    }
                    else
                    {
                        View.AddSubview(_contentStackView);
                    }
                }
                return _contentStackView;
            }
        }

        /// <summary>
        /// Pins the content stack to the edges of its container, as wide as the screen, so the
        /// content sets the scrollable height.
        /// </summary>
        protected virtual void DrawConstraints()
        {
            var container = ContentStackView.Superview;
            container.AddConstraints(ContentStackView.FullSizeOf(container));
            View.AddConstraints(ContentStackView.WithSameWidth(View));
        }

        /// <summary>
        /// The footer that opens and closes, its content and its toggle; a screen without one
        /// leaves ExpandableFooter null.
        /// </summary>
        protected ExpandableFooterView ExpandableFooter { get; set; }

        protected UIView ExpandableFooterContent { get; set; }

        protected UIButton ToggleFooterButton { get; set; }

        /// <summary>
        /// The state the footer moves to on the next ToggleFooter.
        /// </summary>
        protected bool ExpandableFooterExpanded { get; set; }

        /// <summary>
        /// The content's height while the footer is open.
        /// </summary>
        protected nfloat ExpandableFooterHeight { get; set; }

        protected FluentLayout ExpandableFooterHeightConstraint { get; set; }

        protected FluentLayout ExpandableFooterExpandedConstraint { get; set; }

        protected FluentLayout ExpandableFooterContentHeightConstraint { get; set; }

        /// <summary>
        /// The toggle shows as selected while the footer is open.
        /// </summary>
        protected void ExpandCollapseFooterWithButton(UIButton button, bool expanded)
        {
            if (button != null)
                button.Selected = expanded;
        }

        /// <summary>
        /// The view the screen's content is laid out against.
        /// </summary>
        protected UIView CurrentView => View;

        /// <summary>
        /// The scroll view the screen's content goes in; made and added to the screen's view on first
        /// use, it becomes the screen's main scroll view, so it moves out of the keyboard's way.
        /// </summary>
        protected UIScrollView KeyboardFriendlyScrollView
        {
            get
            {
                if (_keyboardFriendlyScrollView == null)
                {
                    _keyboardFriendlyScrollView = new UIScrollView();
                    MainScrollView = _keyboardFriendlyScrollView;
                    View.AddSubview(_keyboardFriendlyScrollView);
                }
                return _keyboardFriendlyScrollView;
            }
        }

        /// <summary>
        /// The container the outer constraints pin when the whole screen does not scroll; made on
        /// first use, behind the screen's own views.
        /// </summary>
        private StackView CreateMainContainerView()
        {
            var container = new StackView();
            View.InsertSubview(container, 0);
            return container;
        }

        /// <summary>
        /// The chat buttons open the live chat.
        /// </summary>
        private static void ChatButtonTapped(object sender, EventArgs e)
        {
            _ = Mvx.IoCProvider.Resolve<IWelraRaMessagingService>().RequestMessagingClient();
        }

        /// <summary>
        /// Gives the view its element id, when the screen has that view.
        /// </summary>
        protected void SetViewElementId(UIView view, string elementId)
        {
            if (view != null)
            {
                view.AccessibilityIdentifier = elementId;
            }
        }

        /// <summary>
        /// Asks whether to cancel; true when the user says yes.
        /// </summary>
        protected Task<bool> DisplayCancelAlert(string message)
        {
            return DisplayQuestion(null, message, "Yes", "No");
        }

        /// <summary>
        /// Asks to confirm; true when the user confirms.
        /// </summary>
        protected Task<bool> DisplayConfirmCancelAlert(string title, string message)
        {
            return DisplayQuestion(title, message, "Confirm", "Cancel");
        }

        private Task<bool> DisplayQuestion(string title, string message, string yes, string no)
        {
            var answer = new TaskCompletionSource<bool>();
            var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);
            alert.AddAction(UIAlertAction.Create(no, UIAlertActionStyle.Cancel, action => answer.TrySetResult(false)));
            alert.AddAction(UIAlertAction.Create(yes, UIAlertActionStyle.Default, action => answer.TrySetResult(true)));
            PresentViewController(alert, true, null);
            return answer.Task;
        }
    }
}
