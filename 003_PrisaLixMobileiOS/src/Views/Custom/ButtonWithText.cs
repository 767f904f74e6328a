/*
 * A bordered, tappable view that shows a title above up to four lines of left-aligned text and
 * runs a bound ICommand when tapped. The constructor builds both labels and a tap recognizer, then
 * calls Initialize; CreateView and CreateConstraints place the labels in the center content. The
 * recognizer is attached whenever the view is about to move to a superview and detached in
 * RemoveFromSuperview.
 */
using System.Windows.Input;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using static PrisaLix.Mobile.iOS.Views.Custom.PaddedButton;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Bordered tappable view with a title and up to four lines of text; a tap runs ClickCommand.
    /// </summary>
    public sealed class ButtonWithText : BorderedView
    #pragma warning disable RCS1046 // Async suffix on async methods
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        private string _clickActionPath;
        public readonly PaddedLabel TitleLabel;
        public readonly PaddedLabel TextLabel;

        private readonly UIGestureRecognizer ButtonGesture;
        private ICommand _clickCommand;

        /// <summary>
        /// This property is write-only. Leaving it null is allowed and simply makes taps do
        /// nothing.
        /// </summary>
        public ICommand ClickCommand
        {
            set => _clickCommand = value;
        }

        public ButtonWithText() : this(string.Empty)
        {

        }

        public ButtonWithText(string accessibilityID)
        {
            // The same accessibility identifier is set on this view and on TextLabel.
            AccessibilityIdentifier = accessibilityID;
            // Allow up to 4 lines of text. If text is longer, truncate it.
            TextLabel = new PaddedLabel()
            {
                AccessibilityIdentifier = accessibilityID,
                TextAlignment = UITextAlignment.Left
            };
            TextLabel.MakeSubLink();
            TextLabel.Lines = 4;
            TextLabel.LineBreakMode = UILineBreakMode.TailTruncation;

            // Create Title text.
            TitleLabel = new PaddedLabel();
            TitleLabel.TextAlignment = UITextAlignment.Left;
            TitleLabel.MakeBody();

            // Add gesture button.
            ButtonGesture = new UITapGestureRecognizer();
            // With CancelsTouchesInView off, touches still reach the labels after a tap is
            // recognized.
            ButtonGesture.CancelsTouchesInView = false;
            ButtonGesture.AddTarget(OnTap);
            // Initialize is called only after both labels and the recognizer exist, so any
            // override it reaches sees them set.
            Initialize();
        }

        /// <summary>
        /// Attaches the tap recognizer whenever the view is about to move to a superview.
        /// </summary>
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            AddGestureRecognizer(ButtonGesture);
            base.WillMoveToSuperview(newsuper);
        }

        /// <summary>
        /// Detaches the recognizer before the view leaves its superview, which pairs with
        /// WillMoveToSuperview.
        /// </summary>
        public sealed override void RemoveFromSuperview()
        {
            RemoveGestureRecognizer(ButtonGesture);
            base.RemoveFromSuperview();
        }

        public string Text
        {
            set => TextLabel.Text = value;
        }

        protected sealed override void CreateView()
        {
            AddCenterContent(TitleLabel, TextLabel);
        }

        protected sealed override void CreateConstraints()
        {
            //Create title and Text Constraints
            TitleLabel.PinToSidesCenterVertical(this, normalPadding, 0);
            TextLabel.PinToSides(normalPadding, normalPadding);
            TextLabel.Below(TitleLabel, normalPadding);
        }

        /// <summary>
        /// Runs the command only when one is set and CanExecute(null) returns true. The
        /// null-conditional together with "== true" treats a missing command as a no.
        /// </summary>
        private void OnTap()
        {   
            if (_clickCommand?.CanExecute(null) == true)
                _clickCommand.Execute(null);
        }
    }
}
