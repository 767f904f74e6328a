// Stand-in for MvvmCross (not served here): the platform-neutral setup. Initialize() registers
// the core services, lets the platform fill the value converter, binding name and target binding
// registries, loads the [MvxPlugin] plugins, builds and initializes the app, then runs the last
// chance step. A platform setup supplies the view presenter and what counts as a view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Core
{
    public abstract class MvxSetup
    {
        public IMvxApplication Application { get; private set; }

        public virtual void Initialize()
        {
            var ioc = Mvx.IoCProvider;
            var logProvider = new MvxLogProvider();
            ioc.RegisterSingleton<IMvxLogProvider>(logProvider);
            ioc.RegisterSingleton(MvxLog.Instance = logProvider.GetLogFor("Mvx"));
            ioc.RegisterSingleton<IMvxSettings>(new MvxSettings());
            // Captures the context of the calling (UI) thread for main-thread work.
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(new MvxMainThreadAsyncDispatcher());
            InitializeFirstChance();

            ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
            ioc.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            ioc.LazyConstructAndRegisterSingleton<IMvxNavigationService, MvxNavigationService>();
            ioc.RegisterSingleton<IMvxLanguageBinder>(new MvxLanguageBinder());

            var converters = new MvxValueConverterRegistry();
            ioc.RegisterSingleton<IMvxValueConverterRegistry>(converters);
            ioc.RegisterSingleton<IMvxValueConverterLookup>(converters);
            var names = new MvxBindingNameRegistry();
            ioc.RegisterSingleton<IMvxBindingNameRegistry>(names);
            ioc.RegisterSingleton<IMvxBindingNameLookup>(names);
            var targets = new MvxTargetBindingFactoryRegistry();
            ioc.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targets);
            ioc.RegisterSingleton<IMvxTargetBindingFactory>(targets);

            LoadPlugins();
            Application = CreateApp();
            ioc.RegisterSingleton(Application);
            Application.Initialize();

            FillValueConverters(converters);
            FillBindingNames(names);
            FillTargetFactories(targets);

            var views = new MvxViewsContainer();
            foreach (var pair in new MvxViewModelViewLookupBuilder().Build(GetViewAssemblies(), GetViewModelAssemblies(), IsViewType, ViewSuffixes))
                views.Add(pair.Key, pair.Value);
            ioc.RegisterSingleton<IMvxViewsContainer>(views);
            ioc.RegisterSingleton(CreateViewPresenter());

            InitializeLastChance();
        }

        protected virtual void InitializeFirstChance()
        {
        }

        protected virtual void InitializeLastChance()
        {
        }

        protected abstract IMvxApplication CreateApp();

        /// <summary>The platform's presenter, used by the navigation service.</summary>
        protected abstract IMvxViewPresenter CreateViewPresenter();

        /// <summary>Whether a type is one of the platform's views.</summary>
        protected abstract bool IsViewType(Type type);

        /// <summary>View name endings that are replaced by "ViewModel" to find a view's view model.</summary>
        protected virtual string[] ViewSuffixes => new[] { "ViewController", "View" };

        protected virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        protected virtual IEnumerable<Assembly> GetViewModelAssemblies() => new[] { Application.GetType().Assembly };

        /// <summary>Converters of the view and view model assemblies by name, and "Language".</summary>
        protected virtual void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            if (!(registry is MvxValueConverterRegistry converters))
                return;
            foreach (var assembly in GetViewAssemblies().Concat(GetViewModelAssemblies()).Distinct())
                converters.Fill(assembly);
            if (converters.Find(MvxLanguageConverter.ConverterName) == null)
                converters.AddOrOverwrite(MvxLanguageConverter.ConverterName, new MvxLanguageConverter());
        }

        protected virtual void FillBindingNames(IMvxBindingNameRegistry registry)
        {
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        /// <summary>Loads the [MvxPlugin] classes of the assemblies the program refers to.</summary>
        protected virtual void LoadPlugins()
        {
            var entry = Assembly.GetEntryAssembly();
            if (entry == null)
                return;
            foreach (var name in entry.GetReferencedAssemblies())
            {
                Assembly assembly;
                try
                {
                    assembly = Assembly.Load(name);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var type in assembly.GetExportedTypes().Where(t => !t.IsAbstract && typeof(IMvxPlugin).IsAssignableFrom(t) && t.GetCustomAttribute<MvxPluginAttribute>() != null))
                    ((IMvxPlugin)Activator.CreateInstance(type)).Load();
            }
        }
    }

    public abstract class MvxSetup<TApplication> : MvxSetup
        where TApplication : class, IMvxApplication
    {
        protected override IMvxApplication CreateApp() => Mvx.IoCProvider.IoCConstruct<TApplication>();
    }
}
