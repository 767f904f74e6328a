using System;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class LabelAndSwitchView
    {
        /// <summary>
        /// Whether the switch is on.
        /// </summary>
        public bool Value
        {
            get => Switch.On;
            set => Switch.On = value;
        }

        /// <summary>
        /// Raised when the switch is touched.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add => Switch.ValueChanged += value;
            remove => Switch.ValueChanged -= value;
        }
    }
}
