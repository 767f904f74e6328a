// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: view controllers and their containers.
// A controller's view is loaded lazily (LoadView, ViewDidLoad); showing it in a window, pushing,
// presenting, popping and dismissing run the appearance callbacks on the one that appears and on
// the one it covers or uncovers. Transitions happen at once; completions run on the main loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    /// <summary>
    /// Imitates UIKit view controllers and their navigation and tab containers without a screen:
    /// each controller tracks its parent, children and presentation links, and its Appeared flag
    /// decides whether a change runs the appearance callbacks on itself and its visible children.
    /// </summary>
    public class UIViewController : UIResponder, IEnumerable<UIView>
    {
        readonly List<UIViewController> _children = new List<UIViewController>();
        UIView _view;
        UINavigationItem _navigationItem;
        bool _loadingView;

        public UIViewController()
        {
        }

        public UIViewController(string nibName, NSBundle bundle)
        {
            // The bundle is ignored, and LoadView never reads NibName, so no nib is ever loaded.
            // UIKit's loadView loads the named nib.
            NibName = nibName;
        }

        public UIViewController(IntPtr handle)
            : base(handle)
        {
        }

        protected UIViewController(NSObjectFlag t)
            : base(t)
        {
        }

        /// <summary>
        /// The coder is ignored and nothing is decoded, unlike UIKit's init with a coder.
        /// </summary>
        public UIViewController(NSCoder coder)
        {
        }

        public string NibName { get; }

        public virtual UIView View
        {
            get
            {
                if (_view == null && !_loadingView)
                {
                    _loadingView = true;
                    try
                    {
                        LoadView();
                        if (_view == null)
                        {
                            View = new UIView(UIScreen.MainScreen.Bounds);
                        }
                    }
                    finally
                    {
                        _loadingView = false;
                    }
                    ViewDidLoad();
                }
                return _view;
            }
            set
            {
                if (_view != null && _view.OwnerController == this)
                {
                    _view.OwnerController = null;
                }
                _view = value;
                if (value != null)
                {
                    value.OwnerController = this;
                    if (value.Frame.IsEmpty)
                    {
                        value.Frame = UIScreen.MainScreen.Bounds;
                    }
                }
            }
        }

        public virtual UIView ViewIfLoaded => _view;

        public void Add(UIView view)
        {
            View.AddSubview(view);
        }

        public IEnumerator<UIView> GetEnumerator()
        {
            return View.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public virtual bool IsViewLoaded => _view != null;

        public virtual void LoadView()
        {
            View = new UIView(UIScreen.MainScreen.Bounds);
        }

        public virtual void LoadViewIfNeeded()
        {
            _ = View;
        }

        public virtual string Title
        {
            get => _title;
            set
            {
                _title = value;
                if (_navigationItem != null)
                {
                    _navigationItem.Title = value;
                }
                if (TabBarItemIfSet != null && TabBarItemIfSet.Title == null)
                {
                    TabBarItemIfSet.Title = value;
                }
            }
        }

        string _title;

        public virtual UINavigationItem NavigationItem => _navigationItem ??= new UINavigationItem(Title);

        UITabBarItem TabBarItemIfSet => _tabBarItem;

        UITabBarItem _tabBarItem;

        public virtual UITabBarItem TabBarItem
        {
            get => _tabBarItem ??= new UITabBarItem { Title = Title };
            set => _tabBarItem = value;
        }

        public virtual UIViewController ParentViewController { get; internal set; }

        public virtual UIViewController[] ChildViewControllers => _children.ToArray();

        public virtual UIViewController PresentedViewController { get; private set; }

        public virtual UIViewController PresentingViewController { get; private set; }

        public virtual UINavigationController NavigationController
        {
            get
            {
                for (var parent = ParentViewController; parent != null; parent = parent.ParentViewController)
                {
                    if (parent is UINavigationController navigation)
                    {
                        return navigation;
                    }
                }
                return null;
            }
        }

        public virtual UITabBarController TabBarController
        {
            get
            {
                for (var parent = ParentViewController; parent != null; parent = parent.ParentViewController)
                {
                    if (parent is UITabBarController tabs)
                    {
                        return tabs;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Defaults to FullScreen, so the presenter always gets its disappearing callbacks. Current
        /// UIKit defaults to automatic, which usually gives a sheet that leaves the presenter's
        /// appearance callbacks uncalled.
        /// </summary>
        public virtual UIModalPresentationStyle ModalPresentationStyle { get; set; } = UIModalPresentationStyle.FullScreen;

        public virtual bool ModalPresentationCapturesStatusBarAppearance { get; set; }

        public virtual UIModalTransitionStyle ModalTransitionStyle { get; set; }

        public virtual bool ModalInPresentation { get; set; }

        public virtual bool DefinesPresentationContext { get; set; }

        public virtual bool ProvidesPresentationContextTransitionStyle { get; set; }

        public virtual UIRectEdge EdgesForExtendedLayout { get; set; } = UIRectEdge.All;

        public virtual bool ExtendedLayoutIncludesOpaqueBars { get; set; }

        public virtual bool AutomaticallyAdjustsScrollViewInsets { get; set; } = true;

        public virtual bool HidesBottomBarWhenPushed { get; set; }

        public virtual CGSize PreferredContentSize { get; set; }

        public virtual UIStatusBarStyle PreferredStatusBarStyle() => UIStatusBarStyle.Default;

        public virtual bool PrefersStatusBarHidden() => false;

        /// <summary>
        /// Fixed to portrait. UIKit's default is all but upside down on iPhone and all orientations
        /// on iPad.
        /// </summary>
        public virtual UIInterfaceOrientationMask GetSupportedInterfaceOrientations() => UIInterfaceOrientationMask.Portrait;

        /// <summary>
        /// Always false here. UIKit's default is true.
        /// </summary>
        public virtual bool ShouldAutorotate() => false;

        public virtual UIUserInterfaceStyle OverrideUserInterfaceStyle { get; set; }

        public virtual UITraitCollection TraitCollection => View.TraitCollection;

        /// <summary>
        /// The guides come from the LayoutSupport below, whose Length is always 0 and HeightAnchor
        /// null. UIKit's guides measure the bars they sit under or above.
        /// </summary>
        public virtual IUILayoutSupport TopLayoutGuide => new LayoutSupport(View.TopAnchor);

        public virtual IUILayoutSupport BottomLayoutGuide => new LayoutSupport(View.BottomAnchor);

        public virtual bool IsBeingPresented { get; private set; }

        public virtual bool IsBeingDismissed { get; private set; }

        public virtual bool IsMovingToParentViewController { get; internal set; }

        public virtual bool IsMovingFromParentViewController { get; internal set; }

        public virtual UIView InputAccessoryViewOverride => null;

        public virtual void SetNeedsStatusBarAppearanceUpdate()
        {
        }

        public virtual void ViewDidLoad()
        {
        }

        public virtual void ViewWillAppear(bool animated)
        {
        }

        public virtual void ViewDidAppear(bool animated)
        {
        }

        public virtual void ViewWillDisappear(bool animated)
        {
        }

        public virtual void ViewDidDisappear(bool animated)
        {
        }

        public virtual void ViewWillLayoutSubviews()
        {
        }

        public virtual void ViewDidLayoutSubviews()
        {
        }

        public virtual void ViewSafeAreaInsetsDidChange()
        {
        }

        public virtual void UpdateViewConstraints()
        {
        }

        public virtual void DidReceiveMemoryWarning()
        {
        }

        public virtual void ViewWillTransitionToSize(CGSize toSize, IUIViewControllerTransitionCoordinator coordinator)
        {
        }

        public virtual void TraitCollectionDidChange(UITraitCollection previousTraitCollection)
        {
        }

        public virtual void AddChildViewController(UIViewController childController)
        {
            if (childController == null || _children.Contains(childController))
            {
                return;
            }
            childController.RemoveFromParentViewController();
            childController.WillMoveToParentViewController(this);
            _children.Add(childController);
            childController.ParentViewController = this;
        }

        public virtual void RemoveFromParentViewController()
        {
            var parent = ParentViewController;
            if (parent == null)
            {
                return;
            }
            parent._children.Remove(this);
            ParentViewController = null;
            DidMoveToParentViewController(null);
        }

        public virtual void WillMoveToParentViewController(UIViewController parent)
        {
        }

        public virtual void DidMoveToParentViewController(UIViewController parent)
        {
        }

        internal void InsertChild(int index, UIViewController child)
        {
            if (_children.Contains(child))
            {
                return;
            }
            child.RemoveFromParentViewController();
            _children.Insert(Math.Clamp(index, 0, _children.Count), child);
            child.ParentViewController = this;
        }

        internal void RemoveChild(UIViewController child)
        {
            if (_children.Remove(child))
            {
                child.ParentViewController = null;
            }
        }

        public virtual void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            if (viewControllerToPresent == null)
            {
                return;
            }
            var presenter = PresentationContext;
            if (presenter.PresentedViewController != null)
            {
                Console.Error.WriteLine($"Warning: Attempt to present {viewControllerToPresent.GetType().Name} on {presenter.GetType().Name} which is already presenting {presenter.PresentedViewController.GetType().Name}");
                return;
            }
            if (viewControllerToPresent.PresentingViewController != null)
            {
                Console.Error.WriteLine($"Warning: Application tried to present modally a view controller {viewControllerToPresent.GetType().Name} that is already being presented.");
                return;
            }
            var covers = viewControllerToPresent.CoversPresenter;
            // A presenter that has not appeared still records the presentation here, with no
            // appearance callbacks and no warning. UIKit warns that the view is not in the window
            // hierarchy and does not present.
            var onScreen = presenter.Appeared;
            viewControllerToPresent.LoadViewIfNeeded();
            presenter.PresentedViewController = viewControllerToPresent;
            viewControllerToPresent.PresentingViewController = presenter;
            viewControllerToPresent.IsBeingPresented = true;
            if (onScreen)
            {
                if (covers)
                {
                    presenter.BeginAppearance(false, animated);
                }
                viewControllerToPresent.BeginAppearance(true, animated);
                if (covers)
                {
                    presenter.EndAppearance(false, animated);
                }
                viewControllerToPresent.EndAppearance(true, animated);
            }
            viewControllerToPresent.IsBeingPresented = false;
            Complete(completionHandler);
        }

        public virtual Task PresentViewControllerAsync(UIViewController viewControllerToPresent, bool animated)
        {
            var done = new TaskCompletionSource<bool>();
            PresentViewController(viewControllerToPresent, animated, () => done.TrySetResult(true));
            return done.Task;
        }

        public virtual void DismissViewController(bool animated, Action completionHandler)
        {
            var presenter = PresentedViewController != null ? this : PresentingViewController;
            var presented = presenter?.PresentedViewController;
            if (presented == null)
            {
                Complete(completionHandler);
                return;
            }
            if (presented.PresentedViewController != null)
            {
                presented.DismissViewController(false, null);
            }
            var covers = presented.CoversPresenter;
            var onScreen = presented.Appeared;
            presented.IsBeingDismissed = true;
            if (onScreen)
            {
                presented.BeginAppearance(false, animated);
                if (covers)
                {
                    presenter.BeginAppearance(true, animated);
                }
            }
            presenter.PresentedViewController = null;
            presented.PresentingViewController = null;
            if (onScreen)
            {
                presented.EndAppearance(false, animated);
                if (covers)
                {
                    presenter.EndAppearance(true, animated);
                }
            }
            presented.IsBeingDismissed = false;
            Complete(completionHandler);
        }

        public virtual Task DismissViewControllerAsync(bool animated)
        {
            var done = new TaskCompletionSource<bool>();
            DismissViewController(animated, () => done.TrySetResult(true));
            return done.Task;
        }

        public virtual void DismissModalViewController(bool animated)
        {
            DismissViewController(animated, null);
        }

        public virtual void ShowViewController(UIViewController vc, NSObject sender)
        {
            if (NavigationController != null)
            {
                NavigationController.PushViewController(vc, true);
            }
            else
            {
                PresentViewController(vc, true, null);
            }
        }

        static void Complete(Action completionHandler)
        {
            if (completionHandler != null)
            {
                MainLoop.Post(completionHandler);
            }
        }

        /// <summary>
        /// The controller that presents: a child presents from its container.
        /// </summary>
        UIViewController PresentationContext
        {
            get
            {
                var context = this;
                while (context.ParentViewController != null && !context.DefinesPresentationContext)
                {
                    context = context.ParentViewController;
                }
                return context;
            }
        }

        /// <summary>
        /// Full-screen presentations hide (and so make disappear) what is under them; alerts and
        /// "over" presentations do not.
        /// </summary>
        internal virtual bool CoversPresenter => ModalPresentationStyle != UIModalPresentationStyle.OverFullScreen && ModalPresentationStyle != UIModalPresentationStyle.OverCurrentContext;

        internal bool Appeared { get; private set; }

        /// <summary>
        /// The children whose views are on screen while this one is.
        /// </summary>
        internal virtual IEnumerable<UIViewController> VisibleChildren => _children.Where(c => c.IsViewLoaded && c.View.Superview != null);

        internal void BeginAppearance(bool appearing, bool animated)
        {
            if (appearing)
            {
                if (Appeared)
                {
                    return;
                }
                LoadViewIfNeeded();
                ViewWillAppear(animated);
                ViewWillLayoutSubviews();
                View.LayoutIfNeeded();
                ViewDidLayoutSubviews();
            }
            else
            {
                if (!Appeared)
                {
                    return;
                }
                ViewWillDisappear(animated);
            }
            foreach (var child in VisibleChildren.ToArray())
            {
                child.BeginAppearance(appearing, animated);
            }
        }

        internal void EndAppearance(bool appearing, bool animated)
        {
            if (Appeared == appearing)
            {
                return;
            }
            Appeared = appearing;
            if (appearing)
            {
                ViewDidAppear(animated);
            }
            else
            {
                ViewDidDisappear(animated);
            }
            foreach (var child in VisibleChildren.ToArray())
            {
                child.EndAppearance(appearing, animated);
            }
        }

        internal void Appear(bool appearing)
        {
            BeginAppearance(appearing, false);
            EndAppearance(appearing, false);
        }

        internal UIWindow WindowOfController
        {
            get
            {
                var root = this;
                while (root.ParentViewController != null || root.PresentingViewController != null)
                {
                    root = root.ParentViewController ?? root.PresentingViewController;
                }
                return UIApplication.SharedApplication?.Windows.FirstOrDefault(w => w.RootViewController == root);
            }
        }

        public override UIResponder NextResponder => (UIResponder)ParentViewController ?? PresentingViewController;

        sealed class LayoutSupport : NSObject, IUILayoutSupport
        {
            public LayoutSupport(NSLayoutYAxisAnchor anchor)
            {
                TopAnchor = anchor;
                BottomAnchor = anchor;
            }

            public nfloat Length => 0;

            public NSLayoutYAxisAnchor TopAnchor { get; }

            public NSLayoutYAxisAnchor BottomAnchor { get; }

            public NSLayoutDimension HeightAnchor => null;
        }
    }

    public interface IUILayoutSupport
    {
        nfloat Length { get; }

        NSLayoutYAxisAnchor TopAnchor { get; }

        NSLayoutYAxisAnchor BottomAnchor { get; }

        NSLayoutDimension HeightAnchor { get; }
    }

    public interface IUIViewControllerTransitionCoordinator : ObjCRuntime.INativeObject
    {
    }

    public class UINavigationController : UIViewController
    {
        readonly List<UIViewController> _stack = new List<UIViewController>();
        bool _navigationBarHidden;

        public UINavigationController()
        {
        }

        public UINavigationController(UIViewController rootViewController)
        {
            PushViewController(rootViewController, false);
        }

        /// <summary>
        /// Both types are ignored and the stock bar and toolbar are used. UIKit builds the bar and
        /// toolbar from the given classes.
        /// </summary>
        public UINavigationController(Type navigationBarType, Type toolbarType)
        {
        }

        public UINavigationController(NSCoder coder)
            : base(coder)
        {
        }

        public UINavigationController(IntPtr handle)
            : base(handle)
        {
        }

        protected UINavigationController(NSObjectFlag t)
            : base(t)
        {
        }

        public UINavigationController(string nibName, NSBundle bundle)
            : base(nibName, bundle)
        {
        }

        public virtual UINavigationBar NavigationBar { get; } = new UINavigationBar();

        public virtual UIToolbar Toolbar { get; } = new UIToolbar();

        public virtual UIViewController[] ViewControllers
        {
            get => _stack.ToArray();
            set => SetViewControllers(value, false);
        }

        public virtual UIViewController TopViewController => _stack.LastOrDefault();

        public virtual UIViewController VisibleViewController => PresentedViewController ?? TopViewController;

        public virtual bool NavigationBarHidden
        {
            get => _navigationBarHidden;
            set => _navigationBarHidden = value;
        }

        public virtual bool ToolbarHidden { get; set; } = true;

        public virtual UIGestureRecognizer InteractivePopGestureRecognizer { get; } = new UIGestureRecognizer();

        public virtual IUINavigationControllerDelegate Delegate { get; set; }

        public virtual NSObject WeakDelegate { get => Delegate as NSObject; set => Delegate = value as IUINavigationControllerDelegate; }

        public virtual void SetNavigationBarHidden(bool hidden, bool animated)
        {
            NavigationBarHidden = hidden;
        }

        public virtual void SetToolbarHidden(bool hidden, bool animated)
        {
            ToolbarHidden = hidden;
        }

        internal override IEnumerable<UIViewController> VisibleChildren => TopViewController == null ? Enumerable.Empty<UIViewController>() : new[] { TopViewController };

        public virtual void PushViewController(UIViewController viewController, bool animated)
        {
            // Pushing a controller already on the stack is silently ignored here. UIKit throws an
            // invalid-argument exception for it.
            if (viewController == null || _stack.Contains(viewController))
            {
                return;
            }
            var from = TopViewController;
            Transition(from, () =>
            {
                InsertChild(_stack.Count, viewController);
                _stack.Add(viewController);
                NavigationBar.SetItems(_stack.Select(c => c.NavigationItem).ToArray(), false);
            }, viewController, animated);
        }

        public virtual UIViewController PopViewController(bool animated)
        {
            if (_stack.Count < 2)
            {
                return null;
            }
            var popped = TopViewController;
            Transition(popped, () =>
            {
                _stack.Remove(popped);
                RemoveChild(popped);
                NavigationBar.SetItems(_stack.Select(c => c.NavigationItem).ToArray(), false);
            }, TopViewControllerAfter(1), animated, true);
            popped.DidMoveToParentViewController(null);
            return popped;
        }

        UIViewController TopViewControllerAfter(int pops)
        {
            return _stack.Count > pops ? _stack[_stack.Count - 1 - pops] : null;
        }

        public virtual UIViewController[] PopToRootViewController(bool animated)
        {
            return _stack.Count < 2 ? null : PopToViewController(_stack[0], animated);
        }

        public virtual UIViewController[] PopToViewController(UIViewController viewController, bool animated)
        {
            var index = _stack.IndexOf(viewController);
            // A controller not on the stack gives null here. UIKit raises an exception for popping
            // to a controller it does not hold.
            if (index < 0 || index == _stack.Count - 1)
            {
                return null;
            }
            var popped = _stack.Skip(index + 1).ToArray();
            Transition(TopViewController, () =>
            {
                foreach (var controller in popped)
                {
                    _stack.Remove(controller);
                    RemoveChild(controller);
                }
                NavigationBar.SetItems(_stack.Select(c => c.NavigationItem).ToArray(), false);
            }, viewController, animated, true);
            foreach (var controller in popped)
            {
                controller.DidMoveToParentViewController(null);
            }
            return popped;
        }

        public virtual void SetViewControllers(UIViewController[] controllers, bool animated)
        {
            var from = TopViewController;
            var to = controllers?.LastOrDefault();
            Transition(from, () =>
            {
                foreach (var old in _stack.Where(c => controllers == null || !controllers.Contains(c)).ToArray())
                {
                    RemoveChild(old);
                }
                _stack.Clear();
                foreach (var controller in controllers ?? new UIViewController[0])
                {
                    InsertChild(_stack.Count, controller);
                    _stack.Add(controller);
                }
                NavigationBar.SetItems(_stack.Select(c => c.NavigationItem).ToArray(), false);
            }, to, animated, from != null && (controllers == null || !controllers.Contains(from)));
        }

        /// <summary>
        /// Changes the stack; when the navigation controller is on screen, the top controller that
        /// goes runs its disappearing callbacks and the one that comes its appearing ones.
        /// </summary>
        void Transition(UIViewController from, Action change, UIViewController to, bool animated, bool leaving = false)
        {
            var onScreen = Appeared && from != to;
            var arriving = to != null && !_stack.Contains(to);
            to?.LoadViewIfNeeded();
            if (arriving)
            {
                to.IsMovingToParentViewController = true;
            }
            if (leaving)
            {
                from.IsMovingFromParentViewController = true;
            }
            if (onScreen)
            {
                from?.BeginAppearance(false, animated);
            }
            change();
            // Only DidShowViewController is called, and only on a UINavigationControllerDelegate
            // subclass. UIKit also calls WillShowViewController before the transition.
            if (onScreen)
            {
                to?.BeginAppearance(true, animated);
                from?.EndAppearance(false, animated);
                to?.EndAppearance(true, animated);
                (Delegate as UINavigationControllerDelegate)?.DidShowViewController(this, to, animated);
            }
            if (arriving)
            {
                to.IsMovingToParentViewController = false;
            }
            if (leaving)
            {
                from.IsMovingFromParentViewController = false;
            }
        }
    }

    public interface IUINavigationControllerDelegate
    {
    }

    public class UINavigationControllerDelegate : NSObject, IUINavigationControllerDelegate
    {
        public virtual void WillShowViewController(UINavigationController navigationController, UIViewController viewController, bool animated)
        {
        }

        public virtual void DidShowViewController(UINavigationController navigationController, UIViewController viewController, bool animated)
        {
        }
    }

    public class UITabBarController : UIViewController
    {
        readonly List<UIViewController> _tabs = new List<UIViewController>();
        nint _selectedIndex;

        public UITabBarController()
        {
        }

        public UITabBarController(IntPtr handle)
            : base(handle)
        {
        }

        protected UITabBarController(NSObjectFlag t)
            : base(t)
        {
        }

        public UITabBarController(string nibName, NSBundle bundle)
            : base(nibName, bundle)
        {
        }

        public virtual UITabBar TabBar { get; } = new UITabBar();

        public virtual UIViewController[] ViewControllers
        {
            get => _tabs.Count == 0 ? null : _tabs.ToArray();
            set => SetViewControllers(value, false);
        }

        public virtual void SetViewControllers(UIViewController[] viewControllers, bool animated)
        {
            var old = SelectedViewController;
            var onScreen = Appeared;
            foreach (var tab in _tabs.ToArray())
            {
                RemoveChild(tab);
            }
            _tabs.Clear();
            foreach (var controller in viewControllers ?? new UIViewController[0])
            {
                InsertChild(_tabs.Count, controller);
                _tabs.Add(controller);
            }
            // Every tab gets its own bar item, however many there are. UIKit on iPhone gathers the
            // tabs past the fifth under a More tab.
            TabBar.Items = _tabs.Select(t => t.TabBarItem).ToArray();
            _selectedIndex = _tabs.Count == 0 ? -1 : Math.Clamp(_selectedIndex, 0, _tabs.Count - 1);
            var now = SelectedViewController;
            if (onScreen && old != now)
            {
                old?.Appear(false);
                now?.Appear(true);
            }
        }

        public virtual nint SelectedIndex
        {
            get => _selectedIndex;
            set => Select((int)value);
        }

        public virtual UIViewController SelectedViewController
        {
            get => _selectedIndex >= 0 && _selectedIndex < _tabs.Count ? _tabs[(int)_selectedIndex] : null;
            set
            {
                var index = _tabs.IndexOf(value);
                if (index >= 0)
                {
                    Select(index);
                }
            }
        }

        public virtual IUITabBarControllerDelegate Delegate { get; set; }

        public UITabBarSelection ShouldSelectViewController { get; set; }

        public event EventHandler<UITabBarSelectionEventArgs> ViewControllerSelected;

        internal override IEnumerable<UIViewController> VisibleChildren => SelectedViewController == null ? Enumerable.Empty<UIViewController>() : new[] { SelectedViewController };

        void Select(int index)
        {
            if (index < 0 || index >= _tabs.Count || index == _selectedIndex)
            {
                _selectedIndex = index >= 0 && index < _tabs.Count ? index : _selectedIndex;
                return;
            }
            var old = SelectedViewController;
            var onScreen = Appeared;
            if (onScreen)
            {
                old?.BeginAppearance(false, false);
            }
            _selectedIndex = index;
            TabBar.SelectedItem = _tabs[index].TabBarItem;
            if (onScreen)
            {
                _tabs[index].BeginAppearance(true, false);
                old?.EndAppearance(false, false);
                _tabs[index].EndAppearance(true, false);
            }
        }

        /// <summary>
        /// A finger on a tab (the device's `tap`).
        /// </summary>
        internal void TouchTab(int index)
        {
            var controller = _tabs[index];
            if (ShouldSelectViewController != null && !ShouldSelectViewController(this, controller))
            {
                return;
            }
            if (Delegate is UITabBarControllerDelegate probe && !probe.ShouldSelectViewController(this, controller))
            {
                return;
            }
            // Tapping the tab that is already selected only re-runs the delegate and event. UIKit
            // also pops a selected navigation controller to its root.
            SelectedViewController = controller;
            (Delegate as UITabBarControllerDelegate)?.ViewControllerSelected(this, controller);
            ViewControllerSelected?.Invoke(this, new UITabBarSelectionEventArgs(controller));
        }
    }

    public delegate bool UITabBarSelection(UITabBarController tabBarController, UIViewController viewController);

    public class UITabBarSelectionEventArgs : EventArgs
    {
        public UITabBarSelectionEventArgs(UIViewController viewController)
        {
            ViewController = viewController;
        }

        public UIViewController ViewController { get; }
    }

    public interface IUITabBarControllerDelegate
    {
    }

    public class UITabBarControllerDelegate : NSObject, IUITabBarControllerDelegate
    {
        public virtual bool ShouldSelectViewController(UITabBarController tabBarController, UIViewController viewController) => true;

        public virtual void ViewControllerSelected(UITabBarController tabBarController, UIViewController viewController)
        {
        }
    }
}
