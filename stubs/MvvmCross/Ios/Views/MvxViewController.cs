// Stand-in for MvvmCross (not served here): the iOS views that show a view model. A view keeps its
// view model as the data context of its binding context, and drives the view model's lifecycle
// from its own: ViewDidLoad -> ViewCreated, ViewWillAppear -> ViewAppearing, ViewDidAppear ->
// ViewAppeared, ViewWillDisappear -> ViewDisappearing, ViewDidDisappear -> ViewDisappeared, and
// ViewDestroy once the controller has left the screen for good (popped, dismissed, replaced).
using System;
using System.Linq;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.ViewModels;
using UIKit;

namespace MvvmCross.Platforms.Ios.Views
{
    public interface IMvxIosView : IMvxBindable
    {
        IMvxViewModel ViewModel { get; set; }

        MvxViewModelRequest Request { get; set; }
    }

    public interface IMvxIosView<TViewModel> : IMvxIosView
        where TViewModel : class, IMvxViewModel
    {
        new TViewModel ViewModel { get; set; }
    }

    /// <summary>The view model lifecycle calls that every Mvx view controller makes.</summary>
    internal static class MvxViewLifecycle
    {
        public static void Created(IMvxIosView view) => view.ViewModel?.ViewCreated();

        public static void Appearing(IMvxIosView view) => view.ViewModel?.ViewAppearing();

        public static void Appeared(IMvxIosView view) => view.ViewModel?.ViewAppeared();

        public static void Disappearing(IMvxIosView view) => view.ViewModel?.ViewDisappearing();

        public static void Disappeared(IMvxIosView view, UIViewController controller)
        {
            view.ViewModel?.ViewDisappeared();
            if (IsGone(controller))
                view.ViewModel?.ViewDestroy(true);
        }

        /// <summary>
        /// Whether the controller (or the container it sits in) is off every stack: popped,
        /// removed, dismissed, or no longer a window's root.
        /// </summary>
        private static bool IsGone(UIViewController controller)
        {
            var root = controller;
            while (root.ParentViewController != null)
                root = root.ParentViewController;
            if (root.IsBeingDismissed)
                return true;
            if (root.PresentingViewController != null)
                return false;
            var app = UIApplication.SharedApplication;
            return app == null || !app.Windows.Any(w => w.RootViewController == root);
        }
    }

    public class MvxViewController : UIViewController, IMvxIosView
    {
        public MvxViewController()
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }

        public MvxViewModelRequest Request { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            MvxViewLifecycle.Created(this);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            MvxViewLifecycle.Appearing(this);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            MvxViewLifecycle.Appeared(this);
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            MvxViewLifecycle.Disappearing(this);
        }

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
            MvxViewLifecycle.Disappeared(this, this);
        }
    }

    public class MvxViewController<TViewModel> : MvxViewController, IMvxIosView<TViewModel>
        where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    /// <summary>A tab bar controller that the presenter fills with the views of MvxTabPresentation view models.</summary>
    public interface IMvxTabBarViewController
    {
        void ShowTabView(UIViewController viewController, MvxTabPresentationAttribute attribute);

        /// <summary>Pushes the controller on the selected tab's navigation controller, if it has one.</summary>
        bool ShowChildView(UIViewController viewController);

        /// <summary>Pops the view model's controller off the selected tab's navigation controller.</summary>
        bool CloseChildViewModel(IMvxViewModel viewModel);

        /// <summary>Removes the tab that shows the view model.</summary>
        bool CloseTabViewModel(IMvxViewModel viewModel);
    }

    public class MvxTabBarViewController : UITabBarController, IMvxIosView, IMvxTabBarViewController
    {
        public MvxTabBarViewController()
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }

        public MvxViewModelRequest Request { get; set; }

        public virtual void ShowTabView(UIViewController viewController, MvxTabPresentationAttribute attribute)
        {
            SetTitleAndTabBarItem(viewController, attribute);
            var tab = viewController;
            if (attribute.WrapInNavigationController)
            {
                tab = new MvxNavigationController(viewController) { TabBarItem = viewController.TabBarItem, Title = viewController.Title };
            }
            var tabs = (ViewControllers ?? new UIViewController[0]).ToList();
            tabs.Add(tab);
            ViewControllers = tabs.ToArray();
        }

        /// <summary>The tab's title and item: the attribute's tab name and icon.</summary>
        protected virtual void SetTitleAndTabBarItem(UIViewController viewController, MvxTabPresentationAttribute attribute)
        {
            viewController.Title = attribute.TabName;
            // Here a new item replaces the controller's own and never gets a selected image.
            // MvvmCross instead sets the image, and the selected image named by
            // TabSelectedIconName, on the controller's existing TabBarItem.
            viewController.TabBarItem = new UITabBarItem(attribute.TabName, string.IsNullOrEmpty(attribute.TabIconName) ? null : UIImage.FromBundle(attribute.TabIconName), null);
        }

        public virtual bool ShowChildView(UIViewController viewController)
        {
            if (!(SelectedViewController is UINavigationController navigation))
                return false;
            navigation.PushViewController(viewController, true);
            return true;
        }

        public virtual bool CloseChildViewModel(IMvxViewModel viewModel)
        {
            if (!(SelectedViewController is UINavigationController navigation) || navigation.ViewControllers.Length < 2)
                return false;
            var controller = navigation.ViewControllers.Skip(1).FirstOrDefault(c => (c as IMvxIosView)?.ViewModel == viewModel);
            if (controller == null)
                return false;
            if (navigation.TopViewController == controller)
                navigation.PopViewController(true);
            else
                navigation.ViewControllers = navigation.ViewControllers.Where(c => c != controller).ToArray();
            return true;
        }

        public virtual bool CloseTabViewModel(IMvxViewModel viewModel)
        {
            var tabs = ViewControllers;
            var tab = tabs?.FirstOrDefault(t => ShowsViewModel(t, viewModel));
            if (tab == null)
                return false;
            ViewControllers = tabs.Where(t => t != tab).ToArray();
            return true;
        }

        private static bool ShowsViewModel(UIViewController controller, IMvxViewModel viewModel)
            => (controller as IMvxIosView)?.ViewModel == viewModel
               || (controller is UINavigationController navigation && navigation.ViewControllers.Any(c => (c as IMvxIosView)?.ViewModel == viewModel));

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            MvxViewLifecycle.Created(this);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            MvxViewLifecycle.Appearing(this);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            MvxViewLifecycle.Appeared(this);
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            MvxViewLifecycle.Disappearing(this);
        }

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
            MvxViewLifecycle.Disappeared(this, this);
        }
    }

    public class MvxTabBarViewController<TViewModel> : MvxTabBarViewController, IMvxIosView<TViewModel>
        where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    public class MvxBaseNavigationController : UINavigationController
    {
        public MvxBaseNavigationController()
        {
        }

        public MvxBaseNavigationController(UIViewController rootViewController)
            : base(rootViewController)
        {
        }

        /// <summary>
        /// The coder is ignored here, so the parameterless UINavigationController constructor runs
        /// and nothing is restored from the archive. MvvmCross passes the coder on to the base
        /// constructor.
        /// </summary>
        public MvxBaseNavigationController(NSCoder coder)
        {
        }

        public MvxBaseNavigationController(string nibName, NSBundle bundle)
            : base(nibName, bundle)
        {
        }

        public MvxBaseNavigationController(Type navigationBarType, Type toolbarType)
            : base(navigationBarType, toolbarType)
        {
        }

        protected MvxBaseNavigationController(NSObjectFlag t)
            : base(t)
        {
        }

        protected internal MvxBaseNavigationController(IntPtr handle)
            : base(handle)
        {
        }
    }

    /// <summary>The navigation controller the presenter wraps views in.</summary>
    public class MvxNavigationController : MvxBaseNavigationController
    {
        public MvxNavigationController()
        {
        }

        public MvxNavigationController(UIViewController rootViewController)
            : base(rootViewController)
        {
        }

        public MvxNavigationController(NSCoder coder)
            : base(coder)
        {
        }

        public MvxNavigationController(string nibName, NSBundle bundle)
            : base(nibName, bundle)
        {
        }

        public MvxNavigationController(Type navigationBarType, Type toolbarType)
            : base(navigationBarType, toolbarType)
        {
        }

        protected MvxNavigationController(NSObjectFlag t)
            : base(t)
        {
        }

        protected internal MvxNavigationController(IntPtr handle)
            : base(handle)
        {
        }
    }
}
