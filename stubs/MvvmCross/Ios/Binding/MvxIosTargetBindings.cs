// Stand-in for MvvmCross (not served here): the iOS target bindings (what a binding writes to on a
// UIKit control and, for two-way ones, which control event writes back), the default binding name
// of each control, and the Bind...() names used in For(v => v.BindTap()).
using System;
using System.Windows.Input;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Plugin.Visibility;
using UIKit;

namespace MvvmCross.Platforms.Ios.Binding
{
    internal static class MvxIosPropertyBinding
    {
        public const string TouchUpInside = "TouchUpInside";
        public const string Tap = "Tap";
        public const string Visible = "Visible";
        public const string Hidden = "Hidden";
        public const string Enabled = "Enabled";
        public const string Text = "Text";
        public const string Title = "Title";
        public const string On = "On";
        public const string Image = "Image";
        public const string ItemsSource = "ItemsSource";
    }

    /// <summary>The names for For(v => v.BindTap()) and the like.</summary>
    public static class MvxIosBindingPropertyExtensions
    {
        public static string BindTap(this UIView view) => MvxIosPropertyBinding.Tap;

        /// <summary>A tap on the button, as TouchUpInside.</summary>
        public static string BindClick(this UIButton button) => MvxIosPropertyBinding.TouchUpInside;

        public static string BindVisible(this UIView view) => MvxIosPropertyBinding.Visible;

        public static string BindHidden(this UIView view) => MvxIosPropertyBinding.Hidden;

        public static string BindEnabled(this UIControl control) => MvxIosPropertyBinding.Enabled;

        public static string BindOn(this UISwitch uiSwitch) => MvxIosPropertyBinding.On;

        public static string BindImage(this UIImageView imageView) => MvxIosPropertyBinding.Image;
    }

    /// <summary>Registers the UIKit target bindings and default binding names (the iOS setup calls these).</summary>
    internal static class MvxIosBindingBuilder
    {
        /// <summary>
        /// Registers only these eight custom bindings. MvvmCross's own iOS setup also registers
        /// others, such as a UISlider's Value and a UIDatePicker's Date, and those are not
        /// registered here.
        /// </summary>
        public static void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            registry.RegisterCustomBindingFactory<UIControl>(MvxIosPropertyBinding.TouchUpInside, c => new MvxUIControlTouchUpInsideTargetBinding(c));
            registry.RegisterCustomBindingFactory<UIView>(MvxIosPropertyBinding.Tap, v => new MvxUIViewTapTargetBinding(v));
            registry.RegisterCustomBindingFactory<UIView>(MvxIosPropertyBinding.Visible, v => new MvxUIViewVisibleTargetBinding(v));
            registry.RegisterCustomBindingFactory<UITextField>(MvxIosPropertyBinding.Text, f => new MvxUITextFieldTextTargetBinding(f));
            registry.RegisterCustomBindingFactory<UITextView>(MvxIosPropertyBinding.Text, t => new MvxUITextViewTextTargetBinding(t));
            registry.RegisterCustomBindingFactory<UISwitch>(MvxIosPropertyBinding.On, s => new MvxUISwitchOnTargetBinding(s));
            registry.RegisterCustomBindingFactory<UIButton>(MvxIosPropertyBinding.Title, b => new MvxUIButtonTitleTargetBinding(b));
            registry.RegisterCustomBindingFactory<UIImageView>(MvxIosPropertyBinding.Image, i => new MvxUIImageViewImageTargetBinding(i));
        }

        public static void FillBindingNames(IMvxBindingNameRegistry registry)
        {
            registry.AddOrOverwrite(typeof(UIButton), MvxIosPropertyBinding.TouchUpInside);
            registry.AddOrOverwrite(typeof(UIBarButtonItem), "Clicked");
            registry.AddOrOverwrite(typeof(UILabel), MvxIosPropertyBinding.Text);
            registry.AddOrOverwrite(typeof(UITextField), MvxIosPropertyBinding.Text);
            registry.AddOrOverwrite(typeof(UITextView), MvxIosPropertyBinding.Text);
            registry.AddOrOverwrite(typeof(UISwitch), MvxIosPropertyBinding.On);
            registry.AddOrOverwrite(typeof(UIImageView), MvxIosPropertyBinding.Image);
            registry.AddOrOverwrite(typeof(UIViewController), MvxIosPropertyBinding.Title);
            registry.AddOrOverwrite(typeof(MvxTableViewSource), MvxIosPropertyBinding.ItemsSource);
            registry.AddOrOverwrite(typeof(MvxCollectionViewSource), MvxIosPropertyBinding.ItemsSource);
        }
    }

    /// <summary>A command run when the control is touched; the control is enabled while the command can run.</summary>
    internal class MvxUIControlTouchUpInsideTargetBinding : MvxTargetBinding
    {
        private ICommand _command;

        public MvxUIControlTouchUpInsideTargetBinding(UIControl control)
            : base(control)
        {
            control.TouchUpInside += OnTouchUpInside;
        }

        protected UIControl Control => Target as UIControl;

        public override Type TargetType => typeof(ICommand);

        public override void SetValue(object value)
        {
            if (_command != null)
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            _command = value as ICommand;
            if (_command != null)
                _command.CanExecuteChanged += OnCanExecuteChanged;
            RefreshEnabled();
        }

        private void OnTouchUpInside(object sender, EventArgs e)
        {
            if (_command != null && _command.CanExecute(null))
                _command.Execute(null);
        }

        private void OnCanExecuteChanged(object sender, EventArgs e) => RefreshEnabled();

        private void RefreshEnabled()
        {
            var control = Control;
            if (control != null)
                control.Enabled = _command == null || _command.CanExecute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (Control != null)
                    Control.TouchUpInside -= OnTouchUpInside;
                if (_command != null)
                    _command.CanExecuteChanged -= OnCanExecuteChanged;
            }
            base.Dispose(isDisposing);
        }
    }

    /// <summary>A command run when the view is tapped (through a tap recognizer added to it).</summary>
    internal class MvxUIViewTapTargetBinding : MvxTargetBinding
    {
        private readonly UITapGestureRecognizer _recognizer;
        private ICommand _command;

        public MvxUIViewTapTargetBinding(UIView view)
            : base(view)
        {
            _recognizer = new UITapGestureRecognizer(OnTap);
            view.UserInteractionEnabled = true;
            view.AddGestureRecognizer(_recognizer);
        }

        public override Type TargetType => typeof(ICommand);

        public override void SetValue(object value) => _command = value as ICommand;

        private void OnTap()
        {
            if (_command != null && _command.CanExecute(null))
                _command.Execute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target is UIView view)
                view.RemoveGestureRecognizer(_recognizer);
            base.Dispose(isDisposing);
        }
    }

    /// <summary>Shows the view for true (or MvxVisibility.Visible), hides it otherwise.</summary>
    internal class MvxUIViewVisibleTargetBinding : MvxConvertingTargetBinding
    {
        public MvxUIViewVisibleTargetBinding(UIView view)
            : base(view)
        {
        }

        public override Type TargetType => typeof(bool);

        protected override void SetValueImpl(object target, object value)
        {
            var visible = value is MvxVisibility visibility ? visibility == MvxVisibility.Visible : value is bool flag && flag;
            ((UIView)target).Hidden = !visible;
        }
    }

    /// <summary>A field's text, written back as it is edited.</summary>
    internal class MvxUITextFieldTextTargetBinding : MvxConvertingTargetBinding
    {
        public MvxUITextFieldTextTargetBinding(UITextField field)
            : base(field)
        {
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void SetValueImpl(object target, object value)
        {
            var field = (UITextField)target;
            var text = value?.ToString();
            if (field.Text != text)
                field.Text = text;
        }

        public override void SubscribeToEvents()
        {
            if (Target is UITextField field)
                field.EditingChanged += OnEditingChanged;
        }

        private void OnEditingChanged(object sender, EventArgs e) => FireValueChanged((Target as UITextField)?.Text);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target is UITextField field)
                field.EditingChanged -= OnEditingChanged;
            base.Dispose(isDisposing);
        }
    }

    /// <summary>A text view's text, written back as it changes.</summary>
    internal class MvxUITextViewTextTargetBinding : MvxConvertingTargetBinding
    {
        public MvxUITextViewTextTargetBinding(UITextView textView)
            : base(textView)
        {
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void SetValueImpl(object target, object value)
        {
            var textView = (UITextView)target;
            var text = value?.ToString();
            if (textView.Text != text)
                textView.Text = text;
        }

        public override void SubscribeToEvents()
        {
            if (Target is UITextView textView)
                textView.Changed += OnChanged;
        }

        private void OnChanged(object sender, EventArgs e) => FireValueChanged((Target as UITextView)?.Text);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target is UITextView textView)
                textView.Changed -= OnChanged;
            base.Dispose(isDisposing);
        }
    }

    /// <summary>A switch's state, written back when it is flipped.</summary>
    internal class MvxUISwitchOnTargetBinding : MvxConvertingTargetBinding
    {
        public MvxUISwitchOnTargetBinding(UISwitch uiSwitch)
            : base(uiSwitch)
        {
        }

        public override Type TargetType => typeof(bool);

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void SetValueImpl(object target, object value) => ((UISwitch)target).On = value is bool on && on;

        public override void SubscribeToEvents()
        {
            if (Target is UISwitch uiSwitch)
                uiSwitch.ValueChanged += OnValueChanged;
        }

        private void OnValueChanged(object sender, EventArgs e) => FireValueChanged((Target as UISwitch)?.On ?? false);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target is UISwitch uiSwitch)
                uiSwitch.ValueChanged -= OnValueChanged;
            base.Dispose(isDisposing);
        }
    }

    /// <summary>A button's title in the normal state.</summary>
    internal class MvxUIButtonTitleTargetBinding : MvxConvertingTargetBinding
    {
        public MvxUIButtonTitleTargetBinding(UIButton button)
            : base(button)
        {
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value) => ((UIButton)target).SetTitle(value?.ToString(), UIControlState.Normal);
    }

    /// <summary>An image view's image: a UIImage, or the name of a bundled image.</summary>
    internal class MvxUIImageViewImageTargetBinding : MvxConvertingTargetBinding
    {
        public MvxUIImageViewImageTargetBinding(UIImageView imageView)
            : base(imageView)
        {
        }

        public override Type TargetType => typeof(UIImage);

        protected override void SetValueImpl(object target, object value)
        {
            ((UIImageView)target).Image = value as UIImage ?? (value is string name && name.Length > 0 ? UIImage.FromBundle(name) : null);
        }
    }
}
