// Stand-in for MvvmCross (not served here): the app object (convention registration, app start)
// and the app start that navigates to the first view model.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>The concrete classes of the application's assembly.</summary>
        protected IEnumerable<Type> CreatableTypes() => GetType().Assembly.CreatableTypes();

        protected void RegisterAppStart<TViewModel>()
            where TViewModel : IMvxViewModel
            => Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());

        protected void RegisterAppStart(IMvxAppStart appStart)
            => Mvx.IoCProvider.RegisterSingleton(appStart);
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);

        Task StartAsync(object hint = null);

        bool IsStarted { get; }
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart
        where TViewModel : IMvxViewModel
    {
        private IMvxNavigationService _navigationService;

        /// <summary>
        /// This stub adds a parameterless constructor, and StartAsync resolves the navigation
        /// service on first use; the MvvmCross MvxAppStart is built with the application and
        /// navigation service passed to its constructor.
        /// </summary>
        public MvxAppStart()
        {
        }

        public MvxAppStart(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public bool IsStarted { get; private set; }

        /// <summary>Starts the navigation without blocking the caller (the UI loop).</summary>
        public void Start(object hint = null)
        {
            StartAsync(hint).ContinueWith(
                t => Logging.MvxLogExtensions.Error(Logging.MvxLog.Instance, t.Exception, "App start failed"),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        public async Task StartAsync(object hint = null)
        {
            IsStarted = true;
            var navigationService = _navigationService ?? (_navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>());
            await navigationService.Navigate(typeof(TViewModel));
        }
    }
}
