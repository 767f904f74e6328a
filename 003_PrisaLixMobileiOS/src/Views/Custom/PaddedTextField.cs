/*
 * Text field whose left and right padding are blank side views, with an optional length limit and
 * an optional keyboard toolbar holding Cancel and Done. The limit is kept twice: a typed or pasted
 * change that would overflow is refused, and text still too long when editing ends is cut. The
 * text at the start of each edit is remembered so Cancel can put it back.
 */
using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.Helpers;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public class PaddedTextField : UITextField
    {
        private bool _allowCopy;
        private bool _allowPaste;
        /// <summary>
        /// Null means no limit; counted in UTF-16 characters, as both string Length and the change
        /// range are.
        /// </summary>
        public int? MaxLength;

        /// <summary>
        /// Text as it was when the current edit began; Cancel restores it.
        /// </summary>
        private string _lastValueBeforeCancel;

        public UIEdgeInsets ContentEdgeInsets
        {
            // Only Left and Right are used; top and bottom insets are ignored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LeftPadding = value.Left; RightPadding = value.Right; }
        }

        public bool AllowCopy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowCopy = value; }
        }

        public bool AllowPaste
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowPaste = value; }
        }

        public nfloat LeftPadding
        {
            // Each set replaces LeftView with a blank view that wide, and Always keeps it shown
            // while editing too; a left view used for anything else is lost.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LeftView = new UIView(new CGRect(0, 0, value, 1)); LeftViewMode = UITextFieldViewMode.Always; }
        }

        public nfloat RightPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { RightView = new UIView(new CGRect(0, 0, value, 1)); RightViewMode = UITextFieldViewMode.Always; }
        }

        /// <summary>
        /// The horizontal padding given as a point; only its X is used, on both sides.
        /// </summary>
        public CGPoint Padding
        {
            set { SidesPadding = value.X; }
        }

        public nfloat SidesPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LeftPadding = value; RightPadding = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedTextField(bool useDoneCancelKeyboard = false, int? maxLength = null)
        {
            // The base UITextField constructor runs first; by default there is no toolbar and no
            // limit.
            init(useDoneCancelKeyboard, maxLength);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedTextField(CGRect frame)
            : base(frame)
        {
            // Frame-based fields get the defaults: no toolbar and no limit.
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init(bool useDoneCancelKeyboard = false, int? maxLength = null)
        {
            _allowCopy = true;
            _allowPaste = true;
            // Example with MaxLength 4: in "abc", typing one letter gives 3 - 0 + 1 = 4 and is let
            // in, and a fifth letter is refused; pasting 3 letters over 2 selected in "abcd" gives
            // 4 - 2 + 3 = 5 and is refused as a whole.
            MaxLength = maxLength;

            if (useDoneCancelKeyboard)
            {
                AddDoneCancelAccessoryView();
            }

            // A change that would make the text longer than MaxLength is refused.
            ShouldChangeCharacters = (textField, range, replacement) => !MaxLength.HasValue || (Text?.Length ?? 0) - (int)range.Length + (replacement?.Length ?? 0) <= MaxLength.Value;

            // base. reaches the UIKit events, since the private handlers below have the same
            // names.
            base.EditingDidBegin += EditingDidBegin;
            base.EditingDidEnd += EditingDidEnd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddDoneCancelAccessoryView()
        {
            // 320 is only the starting width; the height comes from UIConstants.ToolBarHeight.
            var toolbar = new UIToolbar(new CGRect(0, 0, 320, UIConstants.ToolBarHeight));
            toolbar.Items = new[]
            {
                new UIBarButtonItem("Cancel", UIBarButtonItemStyle.Plain, (sender, e) =>
                {
                    // Restores the text from when editing began, then closes the keyboard.
                    Text = _lastValueBeforeCancel;
                    ResignFirstResponder();
                }),
                new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace),
                new UIBarButtonItem(UIBarButtonSystemItem.Done, (sender, e) => ResignFirstResponder()),
            };
            InputAccessoryView = toolbar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditingDidBegin(object sender, EventArgs e)
        {
            _lastValueBeforeCancel = Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditingDidEnd(object sender, EventArgs e)
        {
            // Catches text set in code, which the per-change check does not see; e.g. MaxLength 4
            // and "abcdef" leave "abcd".
            if (MaxLength.HasValue && Text != null && Text.Length > MaxLength.Value)
            {
                Text = Text.Substring(0, MaxLength.Value);
            }
        }
    }
}
