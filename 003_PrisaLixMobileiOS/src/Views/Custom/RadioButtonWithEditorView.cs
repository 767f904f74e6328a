/*
 * Presents a radio-button option whose face is a two-row label and entry. Pressing its button
 * plays haptic feedback and flips IsSelected. UpdateSelectedState copies the selection onto the
 * button's Selected state, and the visible text is written through FieldValue.
 */
using System;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Views.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class RadioButtonWithEditorView : BaseRadioButtonView
    {
        private readonly IHapticEngine _hapticEngine;
        private readonly TwoRowLabelAndEntry MainTextView;
        private readonly UIView _overlayView;
        public TwoRowLabelAndEntry EntryField => MainTextView;
        public UIView OverlayView => _overlayView;

        public sealed override string FieldValue
        {
            // Writes straight into the bottom-row entry; there is no getter.
            set { MainTextView.BottomRowEntry.Text = value; }
        }

        /// <summary>
        /// The right-column entry's identifier is optional and is set to null when omitted.
        /// </summary>
        public void SetAccessibilityIdentifiers(string thisControlID, string topLabelAccesssibilityID, string bottomRowEntryID, string bottomRightRowEntryID = null)
        {
            AccessibilityIdentifier = thisControlID;
            MainTextView.TopRowLabel.AccessibilityIdentifier = topLabelAccesssibilityID;
            MainTextView.BottomRowEntry.AccessibilityIdentifier = bottomRowEntryID;
            MainTextView.BottomRowRightColumnEntry.AccessibilityIdentifier = bottomRightRowEntryID;
        }

        /// <summary>
        /// The toggle handler is attached on each move into a superview, after any earlier one is
        /// detached, and detached in RemoveFromSuperview.
        /// </summary>
        public sealed override void MovedToSuperview()
        {
            base.MovedToSuperview();
            MainTextView.Button.TouchUpInside -= Toggle;
            if (Superview != null)
                MainTextView.Button.TouchUpInside += Toggle;
        }

        public sealed override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();
            // Both references are checked before the handler is detached.
            if (MainTextView != null && MainTextView.Button != null)
                MainTextView.Button.TouchUpInside -= Toggle;
        }

        protected sealed override void UpdateSelectedState()
        {
            // Copies IsSelected onto the button so its selected look matches the value.
            MainTextView.Button.Selected = IsSelected;
        }

        private void Toggle(object sender, EventArgs e)
        {
            // Feedback is played before the flip, on every press in either direction.
            _hapticEngine.Generate();
            IsSelected = !IsSelected;
        }
    }
}
