/*
 * Links a text field's focus to a command held by the view model, in a two-way binding. A command
 * pushed from the source is stored. It is executed with this binding as its argument when it can
 * run and the field is not already focused. Once events are subscribed, gaining focus executes the
 * stored command with null, and losing focus reports null back to the source. Dispose removes both
 * handlers before the base cleanup.
 */
using System;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using MvvmCross.Binding.Bindings.Target;
using UIKit;

namespace PrisaLix.Mobile.iOS.Bindings
{
    public sealed class UITextFieldTextFocusTargetBinding : MvxTargetBinding
    {
        UITextField uiTextField = null;
        ICommand focusRequestedCommand = null;

        public UITextFieldTextFocusTargetBinding(UITextField target)
            : base(target)
        {
        }

        public override Type TargetType => typeof(ICommand);

        public override MvvmCross.Binding.MvxBindingMode DefaultMode => MvvmCross.Binding.MvxBindingMode.TwoWay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SetValue(object value)
        {
            // Any non-command value, including null, clears the stored command, so later focus
            // events execute nothing.
            focusRequestedCommand = value as ICommand;
            if (value is ICommand && focusRequestedCommand.CanExecute(this))
            {
                uiTextField = Target as UITextField;
                // A field that already has focus does not trigger the command again.
                if (uiTextField != null && uiTextField.IsFirstResponder == false)
                {
                    focusRequestedCommand.Execute(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SubscribeToEvents()
        {
            uiTextField = Target as UITextField;
            uiTextField.EditingDidEnd += HandleLostFocus;
            uiTextField.EditingDidBegin += HandleFocusReceived;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleFocusReceived(object sender, EventArgs e)
        {
            if (focusRequestedCommand != null)
            {
                focusRequestedCommand.Execute(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleLostFocus(object sender, EventArgs e)
        {
            // With the two-way default mode, this null goes back to the view model when editing
            // ends.
            FireValueChanged(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void Dispose(bool isDisposing)
        {
            if (uiTextField != null)
            {
                uiTextField.EditingDidEnd -= HandleLostFocus;
                uiTextField.EditingDidBegin -= HandleFocusReceived;
                uiTextField = null;
            }
            base.Dispose(isDisposing);
        }
    }
}
