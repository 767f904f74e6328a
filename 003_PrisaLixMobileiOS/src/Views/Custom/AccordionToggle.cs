using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A button that opens and closes a section; each tap flips OpenState.
    /// </summary>
    public sealed class AccordionToggle : UIButton
    {
        private bool _openState;

        /// <summary>
        /// Raised when OpenState changes, so a binding on it is two-way.
        /// </summary>
        public event EventHandler OpenStateChanged;

        public AccordionToggle()
        {
            TouchUpInside += (sender, e) => OpenState = !OpenState;
        }

        public bool OpenState
        {
            get => _openState;
            set
            {
                if (_openState == value)
                {
                    return;
                }
                _openState = value;
                OpenStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
