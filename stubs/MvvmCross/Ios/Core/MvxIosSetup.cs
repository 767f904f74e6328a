// Stand-in for MvvmCross (not served here): the iOS setup and application delegate. The delegate's
// FinishedLaunching makes the window (the screen's bounds), runs the setup (the core services, the
// [MvxPlugin] plugins, the app's Initialize, the converters, the UIKit target bindings, the view
// lookup and the presenter), shows the window and starts the app start the app registered, whose
// first navigation puts the first view controller in the window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.Plugin;
using MvvmCross.Plugin.Color;
using MvvmCross.Plugin.Color.Platforms.Ios;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using UIKit;

namespace MvvmCross.Platforms.Ios.Core
{
    public abstract class MvxIosSetup : MvxSetup
    {
        protected IUIApplicationDelegate ApplicationDelegate { get; private set; }

        protected UIWindow Window { get; private set; }

        public virtual void PlatformInitialize(IUIApplicationDelegate applicationDelegate, UIWindow window)
        {
            ApplicationDelegate = applicationDelegate;
            Window = window;
        }

        protected override void InitializeFirstChance()
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxNativeColor>(new MvxIosColor());
            base.InitializeFirstChance();
        }

        protected override bool IsViewType(Type type)
            => typeof(UIViewController).IsAssignableFrom(type) && typeof(IMvxIosView).IsAssignableFrom(type);

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            MvxIosBindingBuilder.FillTargetFactories(registry);
        }

        protected override void FillBindingNames(IMvxBindingNameRegistry registry)
        {
            base.FillBindingNames(registry);
            MvxIosBindingBuilder.FillBindingNames(registry);
        }

        /// <summary>
        /// The presenter (registered also under its other interfaces, e.g. the app's own ones): the
        /// app's MvxIosViewPresenter subclass when its view assemblies have one, else the plain one.
        /// </summary>
        protected override IMvxViewPresenter CreateViewPresenter()
        {
            var presenter = CreateIosViewPresenter();
            presenter.ApplicationDelegate = ApplicationDelegate;
            presenter.Window = Window;
            foreach (var contract in presenter.GetType().GetInterfaces().Where(i => i != typeof(IMvxViewPresenter) && i.Namespace?.StartsWith("System", StringComparison.Ordinal) != true))
                Mvx.IoCProvider.RegisterSingleton(contract, presenter);
            return presenter;
        }

        protected virtual MvxIosViewPresenter CreateIosViewPresenter()
        {
            var own = GetViewAssemblies()
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.IsSubclassOf(typeof(MvxIosViewPresenter)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
            return own != null ? (MvxIosViewPresenter)Activator.CreateInstance(own) : new MvxIosViewPresenter(ApplicationDelegate, Window);
        }

        /// <summary>
        /// Loads the [MvxPlugin] classes of the assemblies the program refers to and of the
        /// plugin assemblies beside it (MvvmCross.Plugin.*.dll), each once.
        /// </summary>
        protected override void LoadPlugins()
        {
            var assemblies = new List<Assembly>();
            var entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                foreach (var name in entry.GetReferencedAssemblies())
                {
                    try
                    {
                        assemblies.Add(Assembly.Load(name));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "MvvmCross.Plugin.*.dll"))
            {
                try
                {
                    assemblies.Add(Assembly.Load(AssemblyName.GetAssemblyName(file)));
                }
                catch (Exception)
                {
                }
            }
            var plugins = assemblies.Distinct()
                .SelectMany(a => a.GetExportedTypes())
                .Where(t => !t.IsAbstract && typeof(IMvxPlugin).IsAssignableFrom(t) && t.GetCustomAttribute<MvxPluginAttribute>() != null)
                .Distinct();
            foreach (var plugin in plugins)
                ((IMvxPlugin)Activator.CreateInstance(plugin)).Load();
        }
    }

    public abstract class MvxIosSetup<TApplication> : MvxIosSetup
        where TApplication : class, IMvxApplication
    {
        protected override IMvxApplication CreateApp() => Mvx.IoCProvider.IoCConstruct<TApplication>();
    }

    public abstract class MvxApplicationDelegate : UIApplicationDelegate
    {
        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            var window = new UIWindow(UIScreen.MainScreen.Bounds);
            Window = window;
            var setup = CreateSetup();
            setup.PlatformInitialize(this, window);
            setup.Initialize();
            window.MakeKeyAndVisible();
            RunAppStart(launchOptions);
            return true;
        }

        protected abstract MvxIosSetup CreateSetup();

        /// <summary>Starts the app start that the app registered (its first navigation).</summary>
        protected virtual void RunAppStart(object hint = null)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxAppStart>(out var appStart) && !appStart.IsStarted)
                appStart.Start(hint);
        }
    }

    public abstract class MvxApplicationDelegate<TMvxIosSetup, TApplication> : MvxApplicationDelegate
        where TMvxIosSetup : MvxIosSetup<TApplication>, new()
        where TApplication : class, IMvxApplication
    {
        protected override MvxIosSetup CreateSetup() => new TMvxIosSetup();
    }
}
