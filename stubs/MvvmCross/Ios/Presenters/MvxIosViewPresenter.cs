// Stand-in for MvvmCross (not served here): the iOS view presenter and its presentation
// attributes. Show finds the view controller of the view model by name (XViewModel ->
// XViewController), creates it, gives it the view model, and puts it on screen through UIKit as
// its attribute says: root of the window (optionally in a navigation controller), pushed as a
// child, presented modally, or added as a tab. Close pops or dismisses the view model's
// controller. The controllers drive the view model lifecycle (see MvxViewController).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Logging;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using UIKit;

namespace MvvmCross.Platforms.Ios.Presenters.Attributes
{
    /// <summary>
    /// The presentation attributes only carry options, and the presenter reads them after the view
    /// controller is made. Show and Close run on the main thread through the registered dispatcher,
    /// or inline when none is registered, and give back whether anything happened. Root and modal
    /// shows set MasterNavigationController, TabBarViewController and ModalViewControllers. Child
    /// shows and closes read that state, and modals the user already dismissed are pruned first on
    /// each call.
    /// </summary>
    public class MvxRootPresentationAttribute : MvxBasePresentationAttribute
    {
        public bool WrapInNavigationController { get; set; }
    }

    public class MvxChildPresentationAttribute : MvxBasePresentationAttribute
    {
    }

    public class MvxModalPresentationAttribute : MvxBasePresentationAttribute
    {
        public bool WrapInNavigationController { get; set; }

        public UIModalPresentationStyle ModalPresentationStyle { get; set; }
    }

    public class MvxTabPresentationAttribute : MvxBasePresentationAttribute
    {
        public bool WrapInNavigationController { get; set; } = true;

        public string TabName { get; set; }

        public string TabIconName { get; set; }
    }
}

namespace MvvmCross.Platforms.Ios.Presenters
{
    public interface IMvxIosViewPresenter : IMvxViewPresenter
    {
    }

    public class MvxIosViewPresenter : IMvxIosViewPresenter
    {
        private UIWindow _window;

        public MvxIosViewPresenter()
        {
        }

        public MvxIosViewPresenter(IUIApplicationDelegate applicationDelegate, UIWindow window)
        {
            ApplicationDelegate = applicationDelegate;
            _window = window;
        }

        public IUIApplicationDelegate ApplicationDelegate { get; set; }

        /// <summary>The window the root views go in (the key window when none was given).</summary>
        public UIWindow Window
        {
            get => _window ?? UIApplication.SharedApplication?.KeyWindow;
            set => _window = value;
        }

        /// <summary>The navigation controller that children are pushed on, when the root has one.</summary>
        public UINavigationController MasterNavigationController { get; protected set; }

        /// <summary>The presented modals, the top one last.</summary>
        public List<UIViewController> ModalViewControllers { get; } = new List<UIViewController>();

        /// <summary>The tab bar controller that tabs are added to, when the root is (or holds) one.</summary>
        public IMvxTabBarViewController TabBarViewController { get; protected set; }

        protected IMvxLog Log => MvxLog.Instance;

        public virtual Task<bool> Show(MvxViewModelRequest request)
            => OnMainThread(() => ShowNow(request));

        public virtual Task<bool> Close(IMvxViewModel viewModel)
            => OnMainThread(() => CloseNow(viewModel));

        private static async Task<bool> OnMainThread(Func<bool> action)
        {
            if (!Mvx.IoCProvider.TryResolve<IMvxMainThreadAsyncDispatcher>(out var dispatcher))
                return action();
            var result = false;
            await dispatcher.ExecuteOnMainThreadAsync(() => result = action(), false);
            return result;
        }

        private bool ShowNow(MvxViewModelRequest request)
        {
            ForgetDismissedModals();
            var viewType = GetViewType(request.ViewModelType);
            if (viewType == null)
            {
                Log?.Warn($"Presenter: no view controller for {request.ViewModelType.Name}; nothing shown");
                return false;
            }
            var viewController = CreateViewController(viewType, request);
            var attribute = GetPresentationAttribute(viewController, viewType, request);
            switch (attribute)
            {
                case MvxRootPresentationAttribute root:
                    ShowRootViewController(viewController, root);
                    return true;
                case MvxChildPresentationAttribute child:
                    return ShowChildViewController(viewController, child);
                case MvxModalPresentationAttribute modal:
                    ShowModalViewController(viewController, modal);
                    return true;
                case MvxTabPresentationAttribute tab:
                    return ShowTabViewController(viewController, tab);
                default:
                    Log?.Warn($"Presenter: {attribute.GetType().Name} of {viewType.Name} is not handled");
                    return false;
            }
        }

        protected virtual Type GetViewType(Type viewModelType)
        {
            if (!Mvx.IoCProvider.TryResolve<IMvxViewsContainer>(out var views))
                return null;
            try
            {
                return views.GetViewType(viewModelType);
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>Makes the controller and gives it the request and its view model.</summary>
        protected virtual UIViewController CreateViewController(Type viewType, MvxViewModelRequest request)
        {
            var viewController = viewType.GetConstructor(Type.EmptyTypes) != null
                ? (UIViewController)Activator.CreateInstance(viewType)
                : (UIViewController)Mvx.IoCProvider.IoCConstruct(viewType);
            if (viewController is IMvxIosView view)
            {
                view.Request = request;
                view.ViewModel = (request as MvxViewModelInstanceRequest)?.ViewModelInstance
                                 ?? Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
            }
            return viewController;
        }

        /// <summary>
        /// The view's own choice (IMvxOverridePresentationAttribute), else the attribute on the
        /// view's class or its nearest base class, else a child when there is a navigation
        /// controller to push on and a root in one otherwise.
        /// </summary>
        protected virtual MvxBasePresentationAttribute GetPresentationAttribute(UIViewController viewController, Type viewType, MvxViewModelRequest request)
        {
            if (viewController is IMvxOverridePresentationAttribute overriding && overriding.PresentationAttribute(request) is MvxBasePresentationAttribute chosen)
                return Describe(chosen, viewType, request);
            for (var type = viewType; type != null; type = type.BaseType)
            {
                var attribute = type.GetCustomAttributes(typeof(MvxBasePresentationAttribute), false).OfType<MvxBasePresentationAttribute>().FirstOrDefault();
                if (attribute != null)
                    return Describe(attribute, viewType, request);
            }
            MvxBasePresentationAttribute fallback = MasterNavigationController != null
                ? new MvxChildPresentationAttribute()
                : new MvxRootPresentationAttribute { WrapInNavigationController = true };
            return Describe(fallback, viewType, request);
        }

        private static MvxBasePresentationAttribute Describe(MvxBasePresentationAttribute attribute, Type viewType, MvxViewModelRequest request)
        {
            attribute.ViewType = viewType;
            attribute.ViewModelType = request.ViewModelType;
            return attribute;
        }

        protected virtual UINavigationController CreateNavigationController(UIViewController viewController)
            => new MvxNavigationController(viewController);

        protected virtual void ShowRootViewController(UIViewController viewController, MvxRootPresentationAttribute attribute)
        {
            CloseModalViewControllers();
            TabBarViewController = viewController as IMvxTabBarViewController;
            UIViewController root = viewController;
            if (attribute.WrapInNavigationController)
            {
                MasterNavigationController = CreateNavigationController(viewController);
                root = MasterNavigationController;
            }
            else
            {
                MasterNavigationController = viewController as UINavigationController;
            }
            var window = Window;
            if (window == null)
            {
                Log?.Warn($"Presenter: no window to show {viewController.GetType().Name} in");
                return;
            }
            window.RootViewController = root;
        }

        protected virtual bool ShowChildViewController(UIViewController viewController, MvxChildPresentationAttribute attribute)
        {
            if (ModalViewControllers.LastOrDefault() is UINavigationController modalNavigation)
            {
                modalNavigation.PushViewController(viewController, true);
                return true;
            }
            if (TabBarViewController != null && TabBarViewController.ShowChildView(viewController))
                return true;
            if (MasterNavigationController != null)
            {
                MasterNavigationController.PushViewController(viewController, true);
                return true;
            }
            Log?.Warn($"Presenter: no navigation controller to push {viewController.GetType().Name} on; shown as the root");
            ShowRootViewController(viewController, new MvxRootPresentationAttribute { WrapInNavigationController = true });
            return true;
        }

        protected virtual void ShowModalViewController(UIViewController viewController, MvxModalPresentationAttribute attribute)
        {
            // The attribute's ModalPresentationStyle is never applied in this stub, so the
            // presented controller keeps its own style. MvvmCross sets the presented controller's
            // ModalPresentationStyle from the attribute.
            var presented = attribute.WrapInNavigationController ? CreateNavigationController(viewController) : viewController;
            var presenter = ModalViewControllers.LastOrDefault() ?? Window?.RootViewController;
            if (presenter == null)
            {
                ShowRootViewController(viewController, new MvxRootPresentationAttribute { WrapInNavigationController = attribute.WrapInNavigationController });
                return;
            }
            ModalViewControllers.Add(presented);
            presenter.PresentViewController(presented, true, null);
        }

        protected virtual bool ShowTabViewController(UIViewController viewController, MvxTabPresentationAttribute attribute)
        {
            if (TabBarViewController == null)
            {
                Log?.Warn($"Presenter: no tab bar controller to add {viewController.GetType().Name} to");
                return false;
            }
            TabBarViewController.ShowTabView(viewController, attribute);
            return true;
        }

        private bool CloseNow(IMvxViewModel viewModel)
        {
            ForgetDismissedModals();
            for (var i = ModalViewControllers.Count - 1; i >= 0; i--)
            {
                var modal = ModalViewControllers[i];
                if (Shows(modal, viewModel) || (modal is UINavigationController nav && Shows(nav.ViewControllers.FirstOrDefault(), viewModel)))
                {
                    CloseModalViewControllers(i);
                    return true;
                }
                if (modal is UINavigationController navigation && PopOrRemove(navigation, viewModel))
                    return true;
            }
            if (TabBarViewController != null && TabBarViewController.CloseChildViewModel(viewModel))
                return true;
            if (MasterNavigationController != null && PopOrRemove(MasterNavigationController, viewModel))
                return true;
            if (TabBarViewController != null && TabBarViewController.CloseTabViewModel(viewModel))
                return true;
            Log?.Warn($"Presenter: {viewModel?.GetType().Name} is not on screen; nothing closed");
            return false;
        }

        private static bool Shows(UIViewController controller, IMvxViewModel viewModel)
            => controller is IMvxIosView view && view.ViewModel == viewModel;

        /// <summary>Pops the view model's controller when it is on top, else takes it out of the stack (never the root).</summary>
        private static bool PopOrRemove(UINavigationController navigation, IMvxViewModel viewModel)
        {
            var controller = navigation.ViewControllers.Skip(1).LastOrDefault(c => Shows(c, viewModel));
            if (controller == null)
                return false;
            if (navigation.TopViewController == controller)
                navigation.PopViewController(true);
            else
                navigation.ViewControllers = navigation.ViewControllers.Where(c => c != controller).ToArray();
            return true;
        }

        /// <summary>Drops the modals that left the screen without the presenter (e.g. the user went back).</summary>
        private void ForgetDismissedModals()
        {
            var gone = ModalViewControllers.FindIndex(m => m.PresentingViewController == null);
            if (gone >= 0)
                ModalViewControllers.RemoveRange(gone, ModalViewControllers.Count - gone);
        }

        /// <summary>Dismisses the modals from the given one up.</summary>
        protected void CloseModalViewControllers(int from = 0)
        {
            if (from >= ModalViewControllers.Count)
                return;
            var first = ModalViewControllers[from];
            ModalViewControllers.RemoveRange(from, ModalViewControllers.Count - from);
            first.PresentingViewController?.DismissViewController(true, null);
        }
    }
}
