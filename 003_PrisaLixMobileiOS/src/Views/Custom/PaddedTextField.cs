using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.BindingVariables;
using PrisaLix.Mobile.iOS.Enums;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using PrisaLix.Mobile.iOS.Helpers;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// UITextField with side padding, copy and paste switches, and an optional length limit.
    /// </summary>
    public class PaddedTextField : UITextField
    {
        private bool _allowCopy;
        private bool _allowPaste;
        /// <summary>
        /// A null MaxLength means no limit was given.
        /// </summary>
        public int? MaxLength;

        /// <summary>
        /// Holds the text from before editing, so a Cancel can go back to it.
        /// </summary>
        private string _lastValueBeforeCancel;

        public UIEdgeInsets ContentEdgeInsets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool AllowCopy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool AllowPaste
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat LeftPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat RightPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public nfloat SidesPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Both arguments are optional. With none given, there is no Done/Cancel keyboard bar and
        /// no length limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedTextField(bool useDoneCancelKeyboard = false, int? maxLength = null)
        {
        }

        /// <summary>
        /// Frame-based overload. It does not take the keyboard or length options, so those keep
        /// their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedTextField(CGRect frame)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init(bool useDoneCancelKeyboard = false, int? maxLength = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddDoneCancelAccessoryView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditingDidBegin(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditingDidEnd(object sender, EventArgs e)
        {
        }
    }
}
