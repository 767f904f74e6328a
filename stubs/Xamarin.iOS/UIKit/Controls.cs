// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: controls. They keep their state and
// raise their events when touched (the device's `tap` and `type` lines, see Device/Device.cs)
// or when the code sends an action.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public class UIControl : UIView
    {
        readonly List<(UIControlEvent Events, EventHandler Handler)> _handlers = new List<(UIControlEvent, EventHandler)>();
        readonly List<(UIControlEvent Events, NSObject Target, Selector Action)> _targets = new List<(UIControlEvent, NSObject, Selector)>();

        public UIControl()
        {
        }

        public UIControl(CGRect frame)
            : base(frame)
        {
        }

        public UIControl(IntPtr handle)
            : base(handle)
        {
        }

        protected UIControl(NSObjectFlag t)
            : base(t)
        {
        }

        public virtual bool Enabled { get; set; } = true;

        public virtual bool Selected { get; set; }

        public virtual bool Highlighted { get; set; }

        public virtual UIControlState State => (Enabled ? UIControlState.Normal : UIControlState.Disabled) | (Selected ? UIControlState.Selected : 0) | (Highlighted ? UIControlState.Highlighted : 0);

        public virtual UIControlContentHorizontalAlignment HorizontalAlignment { get; set; }

        public virtual UIControlContentVerticalAlignment VerticalAlignment { get; set; }

        public virtual UIControlContentHorizontalAlignment ContentHorizontalAlignment
        {
            get => HorizontalAlignment;
            set => HorizontalAlignment = value;
        }

        public virtual UIControlContentVerticalAlignment ContentVerticalAlignment
        {
            get => VerticalAlignment;
            set => VerticalAlignment = value;
        }

        public void AddTarget(EventHandler notification, UIControlEvent events)
        {
            _handlers.Add((events, notification));
        }

        public void RemoveTarget(EventHandler notification, UIControlEvent events)
        {
            var index = _handlers.FindLastIndex(h => h.Handler == notification && h.Events == events);
            if (index >= 0)
            {
                _handlers.RemoveAt(index);
            }
        }

        public virtual void AddTarget(NSObject target, Selector sel, UIControlEvent events)
        {
            _targets.Add((events, target, sel));
        }

        /// <summary>
        /// The events argument is ignored, so the pair is removed for every event it was added for.
        /// A null target matches only pairs that were added with a null target, whereas UIKit
        /// removes all targets when the target is null.
        /// </summary>
        public virtual void RemoveTarget(NSObject target, Selector sel, UIControlEvent events)
        {
            _targets.RemoveAll(t => t.Target == target && (sel == null || t.Action.Name == sel.Name));
        }

        public virtual void SendActionForControlEvents(UIControlEvent events)
        {
            foreach (var handler in _handlers.Where(h => (h.Events & events) != 0).ToArray())
            {
                handler.Handler(this, EventArgs.Empty);
            }
            foreach (var target in _targets.Where(t => (t.Events & events) != 0).ToArray())
            {
                target.Action.Send(target.Target, this);
            }
        }

        /// <summary>
        /// The event is ignored and the target is passed on as given; UIKit sends an action with a
        /// null target up the responder chain.
        /// </summary>
        public virtual void SendAction(Selector action, NSObject target, UIEvent forEvent)
        {
            action.Send(target, this);
        }

        public event EventHandler TouchDown { add => AddTarget(value, UIControlEvent.TouchDown); remove => RemoveTarget(value, UIControlEvent.TouchDown); }

        public event EventHandler TouchUpInside { add => AddTarget(value, UIControlEvent.TouchUpInside); remove => RemoveTarget(value, UIControlEvent.TouchUpInside); }

        public event EventHandler TouchUpOutside { add => AddTarget(value, UIControlEvent.TouchUpOutside); remove => RemoveTarget(value, UIControlEvent.TouchUpOutside); }

        public event EventHandler TouchCancel { add => AddTarget(value, UIControlEvent.TouchCancel); remove => RemoveTarget(value, UIControlEvent.TouchCancel); }

        public event EventHandler ValueChanged { add => AddTarget(value, UIControlEvent.ValueChanged); remove => RemoveTarget(value, UIControlEvent.ValueChanged); }

        public event EventHandler PrimaryActionTriggered { add => AddTarget(value, UIControlEvent.PrimaryActionTriggered); remove => RemoveTarget(value, UIControlEvent.PrimaryActionTriggered); }

        public event EventHandler EditingDidBegin { add => AddTarget(value, UIControlEvent.EditingDidBegin); remove => RemoveTarget(value, UIControlEvent.EditingDidBegin); }

        public event EventHandler EditingChanged { add => AddTarget(value, UIControlEvent.EditingChanged); remove => RemoveTarget(value, UIControlEvent.EditingChanged); }

        public event EventHandler EditingDidEnd { add => AddTarget(value, UIControlEvent.EditingDidEnd); remove => RemoveTarget(value, UIControlEvent.EditingDidEnd); }

        public event EventHandler EditingDidEndOnExit { add => AddTarget(value, UIControlEvent.EditingDidEndOnExit); remove => RemoveTarget(value, UIControlEvent.EditingDidEndOnExit); }

        public event EventHandler AllEditingEvents { add => AddTarget(value, UIControlEvent.AllEditingEvents); remove => RemoveTarget(value, UIControlEvent.AllEditingEvents); }

        public event EventHandler AllTouchEvents { add => AddTarget(value, UIControlEvent.AllTouchEvents); remove => RemoveTarget(value, UIControlEvent.AllTouchEvents); }

        public event EventHandler AllEvents { add => AddTarget(value, UIControlEvent.AllEvents); remove => RemoveTarget(value, UIControlEvent.AllEvents); }

        /// <summary>
        /// A finger lifted inside the control (the device's `tap`).
        /// </summary>
        internal virtual void Touched()
        {
            if (!Enabled)
            {
                return;
            }
            SendActionForControlEvents(UIControlEvent.TouchDown);
            SendActionForControlEvents(UIControlEvent.TouchUpInside);
            SendActionForControlEvents(UIControlEvent.PrimaryActionTriggered);
        }
    }

    public class UILabel : UIView
    {
        string _text;
        NSAttributedString _attributedText;

        public UILabel()
        {
        }

        public UILabel(CGRect frame)
            : base(frame)
        {
        }

        public UILabel(IntPtr handle)
            : base(handle)
        {
        }

        protected UILabel(NSObjectFlag t)
            : base(t)
        {
        }

        public override bool UserInteractionEnabled { get; set; }

        public virtual string Text
        {
            get => _text;
            set
            {
                _text = value;
                _attributedText = value == null ? null : new NSAttributedString(value);
            }
        }

        public virtual NSAttributedString AttributedText
        {
            get => _attributedText;
            set
            {
                _attributedText = value;
                _text = value?.Value;
            }
        }

        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(17);

        public virtual UIColor TextColor { get; set; } = UIColor.Black;

        public virtual UIColor HighlightedTextColor { get; set; }

        public virtual UITextAlignment TextAlignment { get; set; }

        public virtual UILineBreakMode LineBreakMode { get; set; } = UILineBreakMode.TailTruncation;

        public virtual nint Lines { get; set; } = 1;

        public virtual bool Enabled { get; set; } = true;

        public virtual bool Highlighted { get; set; }

        public virtual bool AdjustsFontSizeToFitWidth { get; set; }

        public virtual bool AdjustsFontForContentSizeCategory { get; set; }

        public virtual nfloat MinimumScaleFactor { get; set; }

        public virtual nfloat MinimumFontSize { get; set; }

        public virtual nfloat PreferredMaxLayoutWidth { get; set; }

        public virtual UIColor ShadowColor { get; set; }

        public virtual CGSize ShadowOffset { get; set; }

        public virtual void DrawText(CGRect rect)
        {
        }

        public virtual CGRect TextRectForBounds(CGRect bounds, nint numberOfLines)
        {
            return bounds;
        }

        public override CGSize SizeThatFits(CGSize size)
        {
            // Text is sized by estimate, not laid out. The width is the character count of the
            // longest line times half the point size, and the height is the line count times 1.2
            // point sizes; the proposed size, Lines and wrapping are ignored. For "ab\ncde" at 17
            // points this gives 3 × 17 × 0.5 = 25.5 wide and 2 × 17 × 1.2 = 40.8 high.
            var lines = (Text ?? string.Empty).Split('\n');
            var pointSize = Font?.PointSize ?? 17;
            return new CGSize(lines.Max(l => l.Length) * pointSize * (nfloat)0.5, lines.Length * pointSize * (nfloat)1.2);
        }

        public override CGSize IntrinsicContentSize => SizeThatFits(CGSize.Empty);
    }

    public class UIButton : UIControl
    {
        readonly Dictionary<UIControlState, string> _titles = new Dictionary<UIControlState, string>();
        readonly Dictionary<UIControlState, NSAttributedString> _attributedTitles = new Dictionary<UIControlState, NSAttributedString>();
        readonly Dictionary<UIControlState, UIColor> _titleColors = new Dictionary<UIControlState, UIColor>();
        readonly Dictionary<UIControlState, UIImage> _images = new Dictionary<UIControlState, UIImage>();
        readonly Dictionary<UIControlState, UIImage> _backgroundImages = new Dictionary<UIControlState, UIImage>();
        UILabel _titleLabel;
        UIImageView _imageView;

        public UIButton()
        {
        }

        public UIButton(UIButtonType type)
        {
            ButtonType = type;
        }

        public UIButton(CGRect frame)
            : base(frame)
        {
        }

        public UIButton(IntPtr handle)
            : base(handle)
        {
        }

        protected UIButton(NSObjectFlag t)
            : base(t)
        {
        }

        public static UIButton FromType(UIButtonType type)
        {
            return new UIButton(type);
        }

        public UIButtonType ButtonType { get; }

        public virtual UILabel TitleLabel => _titleLabel ??= new UILabel { Text = CurrentTitle };

        public virtual UIImageView ImageView => _imageView ??= new UIImageView(CurrentImage);

        public virtual UIFont Font
        {
            get => TitleLabel.Font;
            set => TitleLabel.Font = value;
        }

        public virtual UIEdgeInsets ContentEdgeInsets { get; set; }

        public virtual UIEdgeInsets TitleEdgeInsets { get; set; }

        public virtual UIEdgeInsets ImageEdgeInsets { get; set; }

        public virtual bool AdjustsImageWhenHighlighted { get; set; } = true;

        public virtual bool ShowsTouchWhenHighlighted { get; set; }

        public virtual string CurrentTitle => TitleForState(State) ?? CurrentAttributedTitle?.Value;

        public virtual NSAttributedString CurrentAttributedTitle => Pick(_attributedTitles);

        public virtual UIColor CurrentTitleColor => Pick(_titleColors);

        public virtual UIImage CurrentImage => Pick(_images);

        public virtual UIImage CurrentBackgroundImage => Pick(_backgroundImages);

        T Pick<T>(Dictionary<UIControlState, T> values) where T : class
        {
            return values.TryGetValue(State, out var value) ? value : values.TryGetValue(UIControlState.Normal, out value) ? value : null;
        }

        public virtual string Title(UIControlState state) => TitleForState(state);

        public virtual string TitleForState(UIControlState state)
        {
            return _titles.TryGetValue(state, out var title) ? title : _titles.TryGetValue(UIControlState.Normal, out title) ? title : null;
        }

        public virtual void SetTitle(string title, UIControlState forState)
        {
            _titles[forState] = title;
            if (_titleLabel != null)
            {
                _titleLabel.Text = CurrentTitle;
            }
        }

        public virtual void SetAttributedTitle(NSAttributedString title, UIControlState state)
        {
            _attributedTitles[state] = title;
            if (_titleLabel != null)
            {
                _titleLabel.AttributedText = CurrentAttributedTitle;
            }
        }

        public virtual NSAttributedString GetAttributedTitle(UIControlState state)
        {
            return _attributedTitles.TryGetValue(state, out var title) ? title : null;
        }

        public virtual void SetTitleColor(UIColor color, UIControlState forState)
        {
            _titleColors[forState] = color;
        }

        public virtual UIColor TitleColor(UIControlState state)
        {
            return _titleColors.TryGetValue(state, out var color) ? color : null;
        }

        public virtual void SetImage(UIImage image, UIControlState forState)
        {
            _images[forState] = image;
            if (_imageView != null)
            {
                _imageView.Image = CurrentImage;
            }
        }

        public virtual UIImage ImageForState(UIControlState state)
        {
            return _images.TryGetValue(state, out var image) ? image : null;
        }

        public virtual void SetBackgroundImage(UIImage image, UIControlState forState)
        {
            _backgroundImages[forState] = image;
        }

        public virtual UIImage BackgroundImageForState(UIControlState state)
        {
            return _backgroundImages.TryGetValue(state, out var image) ? image : null;
        }

        /// <summary>
        /// The color is not kept; UIKit stores a title shadow color for each state.
        /// </summary>
        public virtual void SetTitleShadowColor(UIColor color, UIControlState state)
        {
        }
    }

    public class UITextField : UIControl
    {
        string _text = string.Empty;

        public UITextField()
        {
        }

        public UITextField(CGRect frame)
            : base(frame)
        {
        }

        public UITextField(IntPtr handle)
            : base(handle)
        {
        }

        protected UITextField(NSObjectFlag t)
            : base(t)
        {
        }

        public virtual string Text
        {
            get => _text;
            set => _text = value ?? string.Empty;
        }

        public virtual NSAttributedString AttributedText
        {
            // This is built fresh from the plain Text on every read, so fonts, colors and other
            // attributes set through AttributedText are lost; UIKit keeps them.
            get => new NSAttributedString(Text);
            set => Text = value?.Value;
        }

        public virtual string Placeholder { get; set; }

        public virtual NSAttributedString AttributedPlaceholder
        {
            get => Placeholder == null ? null : new NSAttributedString(Placeholder);
            set => Placeholder = value?.Value;
        }

        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(17);

        public virtual UIColor TextColor { get; set; } = UIColor.Black;

        public virtual UITextAlignment TextAlignment { get; set; }

        public virtual UITextBorderStyle BorderStyle { get; set; }

        public virtual bool SecureTextEntry { get; set; }

        public virtual UIKeyboardType KeyboardType { get; set; }

        public virtual UIReturnKeyType ReturnKeyType { get; set; }

        public virtual UIKeyboardAppearance KeyboardAppearance { get; set; }

        public virtual UITextAutocapitalizationType AutocapitalizationType { get; set; } = UITextAutocapitalizationType.Sentences;

        public virtual UITextAutocorrectionType AutocorrectionType { get; set; }

        public virtual UITextSpellCheckingType SpellCheckingType { get; set; }

        public virtual NSString TextContentType { get; set; }

        public virtual UITextFieldViewMode ClearButtonMode { get; set; }

        public virtual UIView LeftView { get; set; }

        public virtual UITextFieldViewMode LeftViewMode { get; set; }

        public virtual UIView RightView { get; set; }

        public virtual UITextFieldViewMode RightViewMode { get; set; }

        public virtual UIView InputView { get; set; }

        public virtual new UIView InputAccessoryView { get; set; }

        public virtual bool AdjustsFontSizeToFitWidth { get; set; }

        public virtual nfloat MinimumFontSize { get; set; }

        public virtual UIColor TintColorOverride { get; set; }

        public virtual bool ClearsOnBeginEditing { get; set; }

        public virtual bool Editing => IsFirstResponder;

        public virtual IUITextFieldDelegate Delegate { get; set; }

        public virtual NSObject WeakDelegate { get => Delegate as NSObject; set => Delegate = value as IUITextFieldDelegate; }

        public UITextFieldCondition ShouldBeginEditing { get; set; }

        public UITextFieldCondition ShouldEndEditing { get; set; }

        public UITextFieldCondition ShouldReturn { get; set; }

        public UITextFieldCondition ShouldClear { get; set; }

        public UITextFieldChange ShouldChangeCharacters { get; set; }

        public event EventHandler Started { add => EditingDidBegin += value; remove => EditingDidBegin -= value; }

        public event EventHandler Ended { add => EditingDidEnd += value; remove => EditingDidEnd -= value; }

        public override bool CanBecomeFirstResponder => Enabled;

        public virtual CGRect TextRect(CGRect forBounds)
        {
            return forBounds;
        }

        public virtual CGRect EditingRect(CGRect forBounds)
        {
            return forBounds;
        }

        public virtual CGRect PlaceholderRect(CGRect forBounds)
        {
            return forBounds;
        }

        public virtual CGRect LeftViewRect(CGRect forBounds)
        {
            return forBounds;
        }

        public virtual CGRect RightViewRect(CGRect forBounds)
        {
            return forBounds;
        }

        public virtual void DrawText(CGRect rect)
        {
        }

        public override bool BecomeFirstResponder()
        {
            if (IsFirstResponder)
            {
                return true;
            }
            var should = ShouldBeginEditing?.Invoke(this) ?? (Delegate as UITextFieldDelegate)?.ShouldBeginEditing(this) ?? true;
            return should && base.BecomeFirstResponder();
        }

        public override bool ResignFirstResponder()
        {
            if (!IsFirstResponder)
            {
                return true;
            }
            var should = ShouldEndEditing?.Invoke(this) ?? (Delegate as UITextFieldDelegate)?.ShouldEndEditing(this) ?? true;
            return should && base.ResignFirstResponder();
        }

        internal override void DidBecomeFirstResponder()
        {
            if (ClearsOnBeginEditing)
            {
                _text = string.Empty;
            }
            (Delegate as UITextFieldDelegate)?.EditingStarted(this);
            SendActionForControlEvents(UIControlEvent.EditingDidBegin);
            UIKeyboard.Show(this);
        }

        internal override void DidResignFirstResponder()
        {
            (Delegate as UITextFieldDelegate)?.EditingEnded(this);
            SendActionForControlEvents(UIControlEvent.EditingDidEnd);
            UIKeyboard.Hide(this);
        }

        internal override void Touched()
        {
            if (Enabled)
            {
                BecomeFirstResponder();
            }
        }

        /// <summary>
        /// Keys typed on the keyboard: each character is offered to ShouldChangeCharacters, then
        /// the text changes and EditingChanged is raised.
        /// </summary>
        internal void Type(string text)
        {
            // Typing on iOS inserts at the cursor, but here the whole text is first replaced by
            // nothing. Each character is then appended at the end, and every step is offered to
            // ShouldChangeCharacters and followed by EditingChanged when allowed. Typing "xy" into
            // "ab" asks for range (0,2) with "", then (0,0) with "x", then (1,0) with "y", raising
            // EditingChanged three times. An empty field skips the clearing step without asking.
            // Neither Enabled nor first-responder status is checked.
            if (ShouldReplace(new NSRange(0, Text.Length), string.Empty))
            {
                _text = string.Empty;
                SendActionForControlEvents(UIControlEvent.EditingChanged);
            }
            foreach (var c in text)
            {
                var s = c.ToString();
                if (ShouldReplace(new NSRange(Text.Length, 0), s))
                {
                    _text += s;
                    SendActionForControlEvents(UIControlEvent.EditingChanged);
                }
            }
        }

        bool ShouldReplace(NSRange range, string replacement)
        {
            if (range.Length == 0 && replacement.Length == 0)
            {
                return false;
            }
            return ShouldChangeCharacters?.Invoke(this, range, replacement) ?? (Delegate as UITextFieldDelegate)?.ShouldChangeCharacters(this, range, replacement) ?? true;
        }

        /// <summary>
        /// The keyboard's return key.
        /// </summary>
        internal void PressReturn()
        {
            var should = ShouldReturn?.Invoke(this) ?? (Delegate as UITextFieldDelegate)?.ShouldReturn(this) ?? true;
            if (should)
            {
                SendActionForControlEvents(UIControlEvent.EditingDidEndOnExit);
            }
        }
    }

    public enum UITextSpellCheckingType { Default, No, Yes }

    public delegate bool UITextFieldCondition(UITextField textField);

    public delegate bool UITextFieldChange(UITextField textField, NSRange range, string replacementString);

    public interface IUITextFieldDelegate
    {
    }

    public class UITextFieldDelegate : NSObject, IUITextFieldDelegate
    {
        public virtual bool ShouldBeginEditing(UITextField textField) => true;

        public virtual void EditingStarted(UITextField textField)
        {
        }

        public virtual bool ShouldEndEditing(UITextField textField) => true;

        public virtual void EditingEnded(UITextField textField)
        {
        }

        public virtual bool ShouldChangeCharacters(UITextField textField, NSRange range, string replacementString) => true;

        public virtual bool ShouldClear(UITextField textField) => true;

        public virtual bool ShouldReturn(UITextField textField) => true;
    }

    public class UITextView : UIScrollView
    {
        string _text = string.Empty;

        public UITextView()
        {
        }

        public UITextView(CGRect frame)
            : base(frame)
        {
        }

        public UITextView(IntPtr handle)
            : base(handle)
        {
        }

        protected UITextView(NSObjectFlag t)
            : base(t)
        {
        }

        public virtual string Text
        {
            get => _text;
            set => _text = value ?? string.Empty;
        }

        public virtual NSAttributedString AttributedText
        {
            get => new NSAttributedString(Text);
            set => Text = value?.Value;
        }

        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(12);

        public virtual UIColor TextColor { get; set; } = UIColor.Black;

        public virtual UITextAlignment TextAlignment { get; set; }

        public virtual bool Editable { get; set; } = true;

        public virtual bool Selectable { get; set; } = true;

        public virtual UIDataDetectorType DataDetectorTypes { get; set; }

        public virtual UIStringAttributes LinkTextAttributes { get; set; }

        public void SetLinkTextAttributes(UIStringAttributes attributes)
        {
            LinkTextAttributes = attributes;
        }

        public virtual UIEdgeInsets TextContainerInset { get; set; }

        public virtual NSTextContainer TextContainer { get; } = new NSTextContainer();

        public virtual NSTextStorage TextStorage { get; } = new NSTextStorage();

        public virtual UIKeyboardType KeyboardType { get; set; }

        public virtual UIReturnKeyType ReturnKeyType { get; set; }

        public virtual UITextAutocapitalizationType AutocapitalizationType { get; set; }

        public virtual UITextAutocorrectionType AutocorrectionType { get; set; }

        public virtual NSString TextContentType { get; set; }

        public virtual bool SecureTextEntry { get; set; }

        public virtual NSRange SelectedRange { get; set; }

        public virtual UIView InputView { get; set; }

        public virtual new UIView InputAccessoryView { get; set; }

        /// <summary>
        /// This hides UIScrollView.Delegate instead of setting it, so the base scroll callbacks,
        /// Scrolled and the rest, never reach a UITextViewDelegate assigned here; in Xamarin.iOS
        /// both names set the same delegate.
        /// </summary>
        public virtual new IUITextViewDelegate Delegate { get; set; }

        /// <summary>
        /// Neither these two conditions nor the delegate methods of the same names are ever asked
        /// here, so a text view always starts and stops editing; iOS consults them first.
        /// </summary>
        public UITextViewCondition ShouldBeginEditing { get; set; }

        public UITextViewCondition ShouldEndEditing { get; set; }

        public UITextViewChange ShouldChangeText { get; set; }

        public event EventHandler Started;

        public event EventHandler Changed;

        public event EventHandler Ended;

        public override bool CanBecomeFirstResponder => Editable || Selectable;

        internal override void DidBecomeFirstResponder()
        {
            (Delegate as UITextViewDelegate)?.EditingStarted(this);
            Started?.Invoke(this, EventArgs.Empty);
            UIKeyboard.Show(this);
        }

        internal override void DidResignFirstResponder()
        {
            (Delegate as UITextViewDelegate)?.EditingEnded(this);
            Ended?.Invoke(this, EventArgs.Empty);
            UIKeyboard.Hide(this);
        }

        internal void Type(string text)
        {
            if (!Editable)
            {
                return;
            }
            if (ShouldReplace(new NSRange(0, Text.Length), string.Empty))
            {
                _text = string.Empty;
                RaiseChanged();
            }
            foreach (var c in text)
            {
                var s = c.ToString();
                if (ShouldReplace(new NSRange(Text.Length, 0), s))
                {
                    _text += s;
                    RaiseChanged();
                }
            }
        }

        void RaiseChanged()
        {
            (Delegate as UITextViewDelegate)?.Changed(this);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        bool ShouldReplace(NSRange range, string text)
        {
            if (range.Length == 0 && text.Length == 0)
            {
                return false;
            }
            return ShouldChangeText?.Invoke(this, range, text) ?? (Delegate as UITextViewDelegate)?.ShouldChangeText(this, range, text) ?? true;
        }
    }

    public delegate bool UITextViewCondition(UITextView textView);

    public delegate bool UITextViewChange(UITextView textView, NSRange range, string text);

    public class NSTextContainer : NSObject
    {
        public nfloat LineFragmentPadding { get; set; } = 5;

        public nint MaximumNumberOfLines { get; set; }

        public UILineBreakMode LineBreakMode { get; set; }
    }

    public interface IUITextViewDelegate
    {
    }

    public class UITextViewDelegate : UIScrollViewDelegate, IUITextViewDelegate
    {
        public UITextViewDelegate()
        {
        }

        public UITextViewDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual bool ShouldBeginEditing(UITextView textView) => true;

        public virtual bool ShouldEndEditing(UITextView textView) => true;

        public virtual void EditingStarted(UITextView textView)
        {
        }

        public virtual void EditingEnded(UITextView textView)
        {
        }

        public virtual bool ShouldChangeText(UITextView textView, NSRange range, string text) => true;

        public virtual void Changed(UITextView textView)
        {
        }

        public virtual void SelectionChanged(UITextView textView)
        {
        }

        public virtual bool ShouldInteractWithUrl(UITextView textView, NSUrl url, NSRange characterRange) => true;

        public virtual bool ShouldInteractWithUrl(UITextView textView, NSUrl url, NSRange characterRange, UITextItemInteraction interaction) => true;
    }

    public enum UITextItemInteraction { InvokeDefaultAction, PresentActions, Preview }

    public class UISwitch : UIControl
    {
        public UISwitch()
        {
        }

        public UISwitch(CGRect frame)
            : base(frame)
        {
        }

        public UISwitch(IntPtr handle)
            : base(handle)
        {
        }

        public virtual bool On { get; set; }

        public virtual UIColor OnTintColor { get; set; }

        public virtual UIColor ThumbTintColor { get; set; }

        public virtual void SetState(bool newState, bool animated)
        {
            On = newState;
        }

        public virtual void SetOn(bool on, bool animated)
        {
            On = on;
        }

        internal override void Touched()
        {
            if (!Enabled)
            {
                return;
            }
            On = !On;
            SendActionForControlEvents(UIControlEvent.ValueChanged);
        }
    }

    public class UIImageView : UIView
    {
        public UIImageView()
        {
        }

        public UIImageView(UIImage image)
        {
            Image = image;
        }

        public UIImageView(CGRect frame)
            : base(frame)
        {
        }

        public UIImageView(IntPtr handle)
            : base(handle)
        {
        }

        protected UIImageView(NSObjectFlag t)
            : base(t)
        {
        }

        public override bool UserInteractionEnabled { get; set; }

        public virtual UIImage Image { get; set; }

        public virtual UIImage HighlightedImage { get; set; }

        /// <summary>
        /// The address of an image the view shows once downloaded (the screens bind it); nothing is
        /// drawn here, so the address is kept and the current image stays.
        /// </summary>
        public virtual string DownloadsImageFromUri { get; set; }

        public virtual bool Highlighted { get; set; }

        public virtual UIImage[] AnimationImages { get; set; }

        public virtual double AnimationDuration { get; set; }

        public virtual bool IsAnimating { get; private set; }

        public virtual void StartAnimating()
        {
            IsAnimating = true;
        }

        public virtual void StopAnimating()
        {
            IsAnimating = false;
        }

        public override CGSize IntrinsicContentSize => Image?.Size ?? CGSize.Empty;
    }

    public class UIActivityIndicatorView : UIView
    {
        public UIActivityIndicatorView()
        {
        }

        public UIActivityIndicatorView(UIActivityIndicatorViewStyle style)
        {
            ActivityIndicatorViewStyle = style;
        }

        public UIActivityIndicatorView(CGRect frame)
            : base(frame)
        {
        }

        public virtual UIActivityIndicatorViewStyle ActivityIndicatorViewStyle { get; set; }

        public virtual UIColor Color { get; set; }

        /// <summary>
        /// Stopping leaves Hidden as it is; UIKit hides a stopped indicator when this is true.
        /// </summary>
        public virtual bool HidesWhenStopped { get; set; } = true;

        public virtual bool IsAnimating { get; private set; }

        public virtual void StartAnimating()
        {
            IsAnimating = true;
        }

        public virtual void StopAnimating()
        {
            IsAnimating = false;
        }
    }

    public class UIDatePicker : UIControl
    {
        public UIDatePicker()
        {
        }

        public UIDatePicker(CGRect frame)
            : base(frame)
        {
        }

        public virtual NSDate Date { get; set; } = NSDate.Now;

        public virtual NSDate MinimumDate { get; set; }

        public virtual NSDate MaximumDate { get; set; }

        public virtual UIDatePickerMode Mode { get; set; } = UIDatePickerMode.DateAndTime;

        public virtual UIDatePickerStyle PreferredDatePickerStyle { get; set; }

        public virtual nint MinuteInterval { get; set; } = 1;

        public virtual void SetDate(NSDate date, bool animated)
        {
            Date = date;
        }
    }

    public class UIPageControl : UIControl
    {
        public UIPageControl()
        {
        }

        public UIPageControl(CGRect frame)
            : base(frame)
        {
        }

        public UIPageControl(IntPtr handle)
            : base(handle)
        {
        }

        public virtual nint Pages { get; set; }

        public virtual nint CurrentPage { get; set; }

        public virtual bool HidesForSinglePage { get; set; }

        public virtual UIColor PageIndicatorTintColor { get; set; }

        public virtual UIColor CurrentPageIndicatorTintColor { get; set; }

        internal override void Touched()
        {
            if (Enabled && Pages > 0)
            {
                // Each tap advances one page and wraps from the last page to the first, so
                // CurrentPage 2 of 3 becomes 0; on iOS a tap moves toward the tapped side and
                // stops at the ends.
                CurrentPage = (CurrentPage + 1) % Pages;
                SendActionForControlEvents(UIControlEvent.ValueChanged);
            }
        }
    }

    public class UIProgressView : UIView
    {
        public UIProgressView()
        {
        }

        public UIProgressView(UIProgressViewStyle style)
        {
            Style = style;
        }

        public UIProgressView(CGRect frame)
            : base(frame)
        {
        }

        public virtual UIProgressViewStyle Style { get; set; }

        /// <summary>
        /// The value is not pinned to the range 0 through 1, either by this setter or by
        /// SetProgress; UIKit pins values outside that range.
        /// </summary>
        public virtual float Progress { get; set; }

        public virtual UIColor ProgressTintColor { get; set; }

        public virtual UIColor TrackTintColor { get; set; }

        public virtual void SetProgress(float progress, bool animated)
        {
            Progress = progress;
        }
    }

    public class UISlider : UIControl
    {
        public UISlider()
        {
        }

        public UISlider(CGRect frame)
            : base(frame)
        {
        }

        /// <summary>
        /// The value is not clamped to MinValue and MaxValue, either by this setter or by SetValue;
        /// UIKit pins the value to that range.
        /// </summary>
        public virtual float Value { get; set; }

        public virtual float MinValue { get; set; }

        public virtual float MaxValue { get; set; } = 1;

        public virtual bool Continuous { get; set; } = true;

        public virtual void SetValue(float value, bool animated)
        {
            Value = value;
        }
    }

    public class UIStepper : UIControl
    {
        public UIStepper()
        {
        }

        public UIStepper(CGRect frame)
            : base(frame)
        {
        }

        public virtual double Value { get; set; }

        public virtual double MinimumValue { get; set; }

        public virtual double MaximumValue { get; set; } = 100;

        public virtual double StepValue { get; set; } = 1;

        internal override void Touched()
        {
            // Value is never clamped, and a tap only steps up. A step that would pass MaximumValue
            // is dropped, so Value 99.5 with step 1 and maximum 100 stays at 99.5, where UIKit
            // would pin the value at 100.
            if (Enabled && Value + StepValue <= MaximumValue)
            {
                Value += StepValue;
                SendActionForControlEvents(UIControlEvent.ValueChanged);
            }
        }
    }
}

namespace UIKit
{
    public interface IUIPickerViewDataSource
    {
    }

    public interface IUIPickerViewDelegate
    {
    }

    public class UIPickerViewModel : NSObject, IUIPickerViewDataSource, IUIPickerViewDelegate
    {
        public virtual nint GetComponentCount(UIPickerView pickerView) => 1;

        public virtual nint GetRowsInComponent(UIPickerView pickerView, nint component) => 0;

        public virtual string GetTitle(UIPickerView pickerView, nint row, nint component) => null;

        public virtual void Selected(UIPickerView pickerView, nint row, nint component)
        {
        }
    }

    public class UIPickerView : UIView
    {
        readonly System.Collections.Generic.Dictionary<nint, nint> _selected = new System.Collections.Generic.Dictionary<nint, nint>();

        public UIPickerView()
        {
        }

        public UIPickerView(CGRect frame)
            : base(frame)
        {
        }

        /// <summary>
        /// Model, DataSource and Delegate are independent here; in Xamarin.iOS, setting Model makes
        /// it both the data source and the delegate.
        /// </summary>
        public virtual UIPickerViewModel Model { get; set; }

        public virtual IUIPickerViewDataSource DataSource { get; set; }

        public virtual IUIPickerViewDelegate Delegate { get; set; }

        public virtual bool ShowSelectionIndicator { get; set; }

        public virtual nint SelectedRowInComponent(nint component)
        {
            return _selected.TryGetValue(component, out var row) ? row : 0;
        }

        public virtual void Select(nint row, nint component, bool animated)
        {
            _selected[component] = row;
        }

        public virtual void ReloadAllComponents()
        {
        }

        public virtual void ReloadComponent(nint component)
        {
        }
    }
}
