using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// The row form of the radio tile: its labels go in a stack beside the check icon, and a row
    /// selects itself through Selected and OnSelect.
    /// </summary>
    public abstract partial class BaseRadioButtonView
    {
        /// <summary>
        /// The stack the row's labels go in.
        /// </summary>
        protected readonly UIStackView HorizontalStackView = new UIStackView();

        /// <summary>
        /// The row's own tap recognizer, moved onto the row's tap area.
        /// </summary>
        protected readonly UITapGestureRecognizer _tapGestureRecognizer = new UITapGestureRecognizer();

        /// <summary>
        /// Starts unselected.
        /// </summary>
        protected BaseRadioButtonView()
            : this(false)
        {
        }

        protected bool Selected
        {
            get => IsSelected;
            set => IsSelected = value;
        }

        /// <summary>
        /// The check icon the labels sit beside.
        /// </summary>
        protected UIImageView ImageView => SelectedIcon;

        /// <summary>
        /// The value read out for the row.
        /// </summary>
        protected string RadioAccessibilityValue
        {
            set => AccessibilityValue = value;
        }

        protected void OnSelect() => OnViewSelected(EventArgs.Empty);
    }
}
