using System;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using MvvmCross;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class StackView
    {
        /// <summary>
        /// A stack laid out by constraints (true) or by its frame (false).
        /// </summary>
        public StackView(bool useConstraints)
            : this()
        {
            TranslatesAutoresizingMaskIntoConstraints = !useConstraints;
        }

        /// <summary>
        /// The stacked views; setting it appends the given views to the stack.
        /// </summary>
        public new UIView[] Subviews
        {
            get => base.Subviews;
            set => Views = value;
        }

        /// <summary>
        /// The view to place in a parent: the stack view itself.
        /// </summary>
        public StackView ExistingView => this;

        /// <summary>
        /// The space between the stack's edges and its views.
        /// </summary>
        public UIEdgeInsets ContentEdgeInsets
        {
            get => Stack.LayoutMargins;
            set => Stack.LayoutMargins = value;
        }

        /// <summary>
        /// The standard space between the stacked views.
        /// </summary>
        public SpacingType SpacingType
        {
            set => Spacing = (int)value;
        }

        /// <summary>
        /// Makes the stack fill its superview.
        /// </summary>
        public void UseFullSize()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            Superview?.AddConstraints(this.FullSizeOf(Superview));
        }

        public void AddArrangedSubviews(params UIView[] views)
        {
            Views = views;
        }

        /// <summary>
        /// A binding name that shows the given view of the stack while the bound value is true.
        /// </summary>
        public string ShowView(UIView view)
        {
            var name = nameof(ShowView) + RuntimeHelpers.GetHashCode(view);
            if (Mvx.IoCProvider.TryResolve<IMvxTargetBindingFactoryRegistry>(out var registry))
                registry.RegisterCustomBindingFactory<StackView>(name, stack => new ShowViewTargetBinding(view));
            return name;
        }

        /// <summary>
        /// Shows its view while the bound value is true.
        /// </summary>
        private sealed class ShowViewTargetBinding : MvxConvertingTargetBinding
        {
            public ShowViewTargetBinding(UIView view)
                : base(view)
            {
            }

            public override Type TargetType => typeof(bool);

            protected override void SetValueImpl(object target, object value)
            {
                ((UIView)target).Hidden = !(value is bool visible && visible);
            }
        }
    }
}
