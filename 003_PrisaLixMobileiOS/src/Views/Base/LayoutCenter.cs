using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Cirrious.FluentLayouts.Touch;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using PrisaLix.Mobile.Core.Localization;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Lays out a screen's content (GetCurrentCenter()): Subviews adds views to the screen's
    /// container (the scroll view when the whole screen scrolls), StackView and StackSubview make
    /// stacks, Subview(view) describes a view's constraints, and Apply adds those constraints.
    /// </summary>
    public class LayoutCenter
    {
        private readonly List<Action> _constraints = new List<Action>();

        public LayoutCenter(UIView container)
        {
            Container = container;
        }

        /// <summary>
        /// The view the content is added to.
        /// </summary>
        public UIView Container { get; }

        /// <summary>
        /// The z-level the next views are added at; views added later sit above.
        /// </summary>
        public LayoutCenter Level(int level) => this;

        public LayoutCenter Subviews(params UIView[] views)
        {
            foreach (var view in views)
            {
                if (view.Superview != Container)
                    Container.AddSubview(view);
                view.TranslatesAutoresizingMaskIntoConstraints = false;
            }
            return this;
        }

        public LayoutCenterItem<UIView> Subview(UIView view) => new LayoutCenterItem<UIView>(this, view);

        /// <summary>
        /// A new stack in the container.
        /// </summary>
        public LayoutCenterItem<UIStackView> StackView(UILayoutConstraintAxis axis)
        {
            var stack = new UIStackView { Axis = axis };
            Subviews(stack);
            return new LayoutCenterItem<UIStackView>(this, stack);
        }

        /// <summary>
        /// A new stack appended to the given stack (made first, in the container, when missing).
        /// </summary>
        public LayoutCenterItem<UIStackView> StackSubview(ref UIStackView parent, UILayoutConstraintAxis axis)
        {
            if (parent == null)
            {
                parent = new UIStackView { Axis = UILayoutConstraintAxis.Vertical };
                Subviews(parent);
            }
            var stack = new UIStackView { Axis = axis, TranslatesAutoresizingMaskIntoConstraints = false };
            parent.AddArrangedSubview(stack);
            return new LayoutCenterItem<UIStackView>(this, stack);
        }

        /// <summary>
        /// Adds the described constraints; layoutNow lays the container out at once.
        /// </summary>
        public virtual void Apply(bool layoutNow = false)
        {
            foreach (var constraint in _constraints)
                constraint();
            _constraints.Clear();
            if (layoutNow)
                Container.LayoutIfNeeded();
        }

        internal void Add(UIView view, Func<UIView, FluentLayout> constraint)
        {
            _constraints.Add(() =>
            {
                var holder = view.Superview ?? Container;
                holder.AddConstraints(constraint(holder));
            });
        }
    }

    /// <summary>
    /// A LayoutCenter that also sets labels' texts and binds them to the screen's view model; Apply
    /// applies the bindings too.
    /// </summary>
    public sealed class LayoutCenter<TViewModel> : LayoutCenter
        where TViewModel : class
    {
        private readonly MvxFluentBindingDescriptionSet<IMvxBindingContextOwner, TViewModel> _bindings;

        public LayoutCenter(UIView container, IMvxBindingContextOwner owner)
            : base(container)
        {
            _bindings = owner.CreateBindingSet<IMvxBindingContextOwner, TViewModel>();
        }

        public LayoutCenterLabel Label(UILabel label) => new LayoutCenterLabel(label);

        /// <summary>
        /// Binds the label's text (and its loading state) to the view model.
        /// </summary>
        public LayoutCenterBinding<TViewModel> Bounds(UILabel label) => new LayoutCenterBinding<TViewModel>(_bindings, label);

        public override void Apply(bool layoutNow = false)
        {
            base.Apply(layoutNow);
            _bindings.Apply();
        }
    }

    /// <summary>
    /// Sets a label's text.
    /// </summary>
    public sealed class LayoutCenterLabel
    {
        private readonly UILabel _label;

        public LayoutCenterLabel(UILabel label)
        {
            _label = label;
        }

        /// <summary>
        /// The text of the string resource with that id, in the user's language.
        /// </summary>
        public LayoutCenterLabel WithLocalizedText(string localizationId)
        {
            _label.Text = Localizer.GetString(localizationId);
            return this;
        }
    }

    /// <summary>
    /// Bindings of a label to one view model value: its text (To), and with For its other
    /// properties (LoadingIndicator) to the same value.
    /// </summary>
    public sealed class LayoutCenterBinding<TViewModel>
        where TViewModel : class
    {
        private readonly MvxFluentBindingDescriptionSet<IMvxBindingContextOwner, TViewModel> _bindings;
        private readonly LayoutCenterBoundLabel _target;
        private Action<IMvxFluentBindingDescription<LayoutCenterBoundLabel, TViewModel>> _source;
        private IMvxFluentBindingDescription<LayoutCenterBoundLabel, TViewModel> _current;

        public LayoutCenterBinding(MvxFluentBindingDescriptionSet<IMvxBindingContextOwner, TViewModel> bindings, UILabel label)
        {
            _bindings = bindings;
            _target = new LayoutCenterBoundLabel(label);
        }

        public LayoutCenterBinding<TViewModel> To<TProperty>(Expression<Func<TViewModel, TProperty>> source)
        {
            _source = description => description.To(source);
            return For(label => label.Text);
        }

        public LayoutCenterBinding<TViewModel> For(Expression<Func<LayoutCenterBoundLabel, object>> target)
        {
            _current = _bindings.Bind(_target).For(target);
            _source?.Invoke(_current);
            return this;
        }

        public LayoutCenterBinding<TViewModel> WithConversion(IMvxValueConverter converter, object parameter = null)
        {
            _current.WithConversion(converter, parameter);
            return this;
        }

        public LayoutCenterBinding<TViewModel> WithFallback(object fallback)
        {
            _current.WithFallback(fallback);
            return this;
        }

        /// <summary>
        /// Lets the user select the label's text, as in a text view.
        /// </summary>
        public LayoutCenterBinding<TViewModel> ShimLabelToUITextView()
        {
            _target.Label.UserInteractionEnabled = true;
            return this;
        }
    }

    /// <summary>
    /// What a LayoutCenterBinding binds on a label: its text, and a spinner shown instead of the
    /// text while the value loads.
    /// </summary>
    public sealed class LayoutCenterBoundLabel
    {
        private UIActivityIndicatorView _spinner;

        public LayoutCenterBoundLabel(UILabel label)
        {
            Label = label;
        }

        public UILabel Label { get; }

        public string Text
        {
            get => Label.Text;
            set => Label.Text = value;
        }

        /// <summary>
        /// True while the value loads: the spinner shows and the text hides.
        /// </summary>
        public bool LoadingIndicator
        {
            get => _spinner != null && !_spinner.Hidden;
            set
            {
                if (_spinner == null && value)
                {
                    _spinner = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray);
                    Label.Superview?.AddSubview(_spinner);
                }
                if (_spinner != null)
                {
                    _spinner.Hidden = !value;
                    if (value)
                        _spinner.StartAnimating();
                    else
                        _spinner.StopAnimating();
                }
                Label.Hidden = value;
            }
        }
    }

    /// <summary>
    /// A view laid out by a LayoutCenter.
    /// </summary>
    public interface ILayoutCenterItem
    {
        UIView View { get; }
    }

    /// <summary>
    /// The constraints of one view, and its stack settings when it is a stack.
    /// </summary>
    public sealed class LayoutCenterItem<TView> : ILayoutCenterItem
        where TView : UIView
    {
        private readonly LayoutCenter _center;
        private UIView _anchor;

        public LayoutCenterItem(LayoutCenter center, TView view)
        {
            _center = center;
            ContainerView = view;
        }

        public TView ContainerView { get; }

        public UIView View => ContainerView;

        public NSLayoutDimension WidthAnchor => ContainerView.WidthAnchor;

        private UIStackView Stack => ContainerView as UIStackView;

        /// <summary>
        /// Leaves the next attribute to the view's own size.
        /// </summary>
        public LayoutCenterItem<TView> None() => this;

        public LayoutCenterAttribute<TView> Top() => Attribute(NSLayoutAttribute.Top);

        public LayoutCenterAttribute<TView> Bottom() => Attribute(NSLayoutAttribute.Bottom);

        public LayoutCenterAttribute<TView> Left() => Attribute(NSLayoutAttribute.Left);

        public LayoutCenterAttribute<TView> Right() => Attribute(NSLayoutAttribute.Right);

        public LayoutCenterAttribute<TView> Width() => Attribute(NSLayoutAttribute.Width);

        public LayoutCenterAttribute<TView> Height() => Attribute(NSLayoutAttribute.Height);

        public LayoutCenterAttribute<TView> AtCenterX() => Attribute(NSLayoutAttribute.CenterX);

        /// <summary>
        /// The left edge, placed against the given view's left edge.
        /// </summary>
        public LayoutCenterAttribute<TView> AtLeftOf(UIView other) => new LayoutCenterAttribute<TView>(this, NSLayoutAttribute.Left, other);

        public LayoutCenterItem<TView> FillX()
        {
            Left().ToContainerLeft();
            return Right().ToContainerRight();
        }

        public LayoutCenterItem<TView> FillY()
        {
            Top().ToContainerTop();
            return Bottom().ToContainerBottom();
        }

        /// <summary>
        /// The view the next Vertical spacing is measured to.
        /// </summary>
        public LayoutCenterItem<TView> AnchorTo(UIView view)
        {
            _anchor = view;
            return this;
        }

        public LayoutCenterItem<TView> AnchorTo(ILayoutCenterItem item) => AnchorTo(item.View);

        /// <summary>
        /// Anchors to the top of the screen.
        /// </summary>
        public LayoutCenterItem<TView> AnchorTo(IUILayoutSupport guide) => AnchorTo(_center.Container);

        /// <summary>
        /// Puts the anchor view the given space below this view.
        /// </summary>
        public LayoutCenterItem<TView> Vertical(nfloat spacing)
        {
            var anchor = _anchor;
            if (anchor != null && anchor != _center.Container)
                Add(holder => anchor.Below(ContainerView, spacing));
            else if (anchor != null)
                Add(holder => ContainerView.AtTopOf(holder, spacing));
            return this;
        }

        public LayoutCenterItem<TView> Color(UIColor color)
        {
            ContainerView.BackgroundColor = color;
            return this;
        }

        public LayoutCenterItem<TView> Subviews(params UIView[] views)
        {
            foreach (var view in views)
                Stack?.AddArrangedSubview(view);
            return this;
        }

        public LayoutCenterItem<TView> DistributionFill()
        {
            if (Stack != null)
                Stack.Distribution = UIStackViewDistribution.Fill;
            return this;
        }

        public LayoutCenterItem<TView> Alignment(UIStackViewAlignment alignment)
        {
            if (Stack != null)
                Stack.Alignment = alignment;
            return this;
        }

        public LayoutCenterItem<TView> Spacing(nfloat spacing)
        {
            if (Stack != null)
                Stack.Spacing = spacing;
            return this;
        }

        public LayoutCenterItem<TView> Margins(UIEdgeInsets margins)
        {
            ContainerView.LayoutMargins = margins;
            if (Stack != null)
                Stack.LayoutMarginsRelativeArrangement = true;
            return this;
        }

        /// <summary>
        /// A fixed height.
        /// </summary>
        public LayoutCenterItem<TView> Height(nfloat height) => Height().To(height);

        /// <summary>
        /// Lets the view grow and shrink with its content.
        /// </summary>
        public LayoutCenterItem<TView> Flex()
        {
            ContainerView.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Vertical);
            return this;
        }

        internal void Add(Func<UIView, FluentLayout> constraint) => _center.Add(ContainerView, constraint);

        private LayoutCenterAttribute<TView> Attribute(NSLayoutAttribute attribute) => new LayoutCenterAttribute<TView>(this, attribute, null);
    }

    /// <summary>
    /// One attribute of a laid out view, set to a constant, another view's or the container's.
    /// </summary>
    public sealed class LayoutCenterAttribute<TView>
        where TView : UIView
    {
        private readonly LayoutCenterItem<TView> _item;
        private readonly NSLayoutAttribute _attribute;
        private readonly UIView _other;

        public LayoutCenterAttribute(LayoutCenterItem<TView> item, NSLayoutAttribute attribute, UIView other)
        {
            _item = item;
            _attribute = attribute;
            _other = other;
        }

        private UIView View => _item.ContainerView;

        public LayoutCenterItem<TView> To(nfloat constant) => Add(holder => new FluentLayout(View, _attribute, NSLayoutRelation.Equal, constant));

        /// <summary>
        /// The same attribute of the other view.
        /// </summary>
        public LayoutCenterItem<TView> To(UIView other) => Add(holder => new FluentLayout(View, _attribute, NSLayoutRelation.Equal, other, _attribute));

        public LayoutCenterItem<TView> To(ILayoutCenterItem other) => To(other.View);

        /// <summary>
        /// Left to the view's own content size.
        /// </summary>
        public LayoutCenterItem<TView> ToSelf() => _item;

        /// <summary>
        /// Left unconstrained.
        /// </summary>
        public LayoutCenterItem<TView> None() => _item;

        public LayoutCenterItem<TView> ToContainer() => Add(holder => new FluentLayout(View, _attribute, NSLayoutRelation.Equal, holder, _attribute));

        public LayoutCenterItem<TView> ToContainerTop(nfloat margin = default) => ToContainerEdge(NSLayoutAttribute.Top, margin);

        public LayoutCenterItem<TView> ToContainerBottom(nfloat margin = default) => ToContainerEdge(NSLayoutAttribute.Bottom, -margin);

        public LayoutCenterItem<TView> ToContainerLeft(nfloat margin = default) => ToContainerEdge(NSLayoutAttribute.Left, margin);

        public LayoutCenterItem<TView> ToContainerRight(nfloat margin = default) => ToContainerEdge(NSLayoutAttribute.Right, -margin);

        /// <summary>
        /// The container's top, moved down by the offset.
        /// </summary>
        public LayoutCenterItem<TView> ToTop(nfloat offset = default) => ToContainerEdge(NSLayoutAttribute.Top, offset);

        /// <summary>
        /// The container's bottom, moved up by the inset.
        /// </summary>
        public LayoutCenterItem<TView> ToBottom(nfloat inset = default) => ToContainerEdge(NSLayoutAttribute.Bottom, -inset);

        /// <summary>
        /// The other view's attribute (AtLeftOf), moved in by the padding.
        /// </summary>
        public LayoutCenterItem<TView> WithRelativePadding(nfloat padding)
        {
            var other = _other;
            return Add(holder => new FluentLayout(View, _attribute, NSLayoutRelation.Equal, other, _attribute).Plus(padding));
        }

        private LayoutCenterItem<TView> ToContainerEdge(NSLayoutAttribute edge, nfloat constant)
            => Add(holder => new FluentLayout(View, _attribute, NSLayoutRelation.Equal, holder, edge).Plus(constant));

        private LayoutCenterItem<TView> Add(Func<UIView, FluentLayout> constraint)
        {
            _item.Add(constraint);
            return _item;
        }
    }
}
