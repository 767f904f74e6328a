using MvvmCross;
using UIKit;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.iOS.Constants;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Switch that fires a haptic pulse on every value change while it has a superview.
    /// </summary>
    public sealed class HapticUISwitch : UISwitch
    {
        public IHapticEngine _hapticEngine;

        /// <summary>
        /// Run with the new On state each time the user changes the switch.
        /// </summary>
        public System.Windows.Input.ICommand Command { get; set; }

        public HapticUISwitch()
        {
            _hapticEngine = Mvx.IoCProvider.Resolve<IHapticEngine>();
            ValueChanged += (sender, e) =>
            {
                if (Command?.CanExecute(On) == true)
                {
                    Command.Execute(On);
                }
            };
        }

        public override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);
            // Subscribed on each move into a superview, so moving without removal adds another
            // handler.
            if (newsuper != null)
                ValueChanged += ToggleHaptic;
        }

        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();
            ValueChanged -= ToggleHaptic;
        }

        private void ToggleHaptic(object sender, System.EventArgs e)
        {
            // _hapticEngine is public; the switch takes the registered engine when it is made.
            _hapticEngine.Generate();
        }
    }
}
