/*
 * Configures MvvmCross for the iOS app. InitializeFirstChance fills the IoC container: logging
 * first, then services found by name and explicit lazy singletons. It also registers the
 * inactivity service taken from the running UIApplication, an eagerly built screen presenter and a
 * Serilog logger, and reads App Center's analytics and crash switches. InitializeLastChance ties
 * phone calls to messenger messages. The other overrides supply the view presenter, the named
 * value converters and a custom stack view binding, and LinkerPleaseInclude keeps bound members
 * referenced for the linker.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Platforms.Ios.Core;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;
using UIKit;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Navigation;
using PrisaLix.Mobile.iOS.Services;
using System.Collections.Specialized;
using System.ComponentModel;
using PrisaLix.Mobile.Core.Utils;
using System.Windows.Input;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using System;
using Serilog;
using Foundation;
using Dorrizo;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.PhoneCall;
using PrisaLix.Mobile.Core.Converters;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.iOS.Bindings;

namespace PrisaLix.Mobile.iOS
{
    using MvvmCross.Core;
    using MvvmCross.Logging;
    using MvvmCross.Platforms.Ios;

    public sealed class Setup : MvxIosSetup<PrisaLix.Mobile.Core.App>
    {
        DisplayFormatter _displayFormatter;
        /// <summary>
        /// Holds the messenger subscription. The MvvmCross messenger keeps subscriptions weakly by
        /// default, so the subscription lasts only while this token is referenced.
        /// </summary>
        MvxSubscriptionToken _callDialToken;

        /// <summary>
        /// Lazy singletons are built on their first resolve, so the order of registration here does
        /// not decide the order of construction.
        /// </summary>
        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();

            Mvx.IoCProvider.RegisterSingleton<ILogging>(new AppLogging());

            // The iOS services, the data store, the device, the inactivity timer (the application
            // itself) and the screens on show.
            typeof(Setup).Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDataStore, DataStore>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeviceHelper, Helpers.DeviceHelper>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHapticEngine, Helpers.HapticEngine>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Helpers.IWebHelper, Helpers.WebHelper>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Helpers.IBiometricsUserMetadataManager, Helpers.BiometricsUserMetadataManager>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPdfService<PaymentHistoryPdfPrintModel>, PdfService<PaymentHistoryPdfPrintModel>>();
            // The stores the data store and the chat service are built on, and App Center analytics;
            // the app registers only services, mediators and converters by name.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Api.Stores.IDeviceStore, Api.Stores.DeviceStore>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IWelraRaMessagingStore, WelraRaMessagingStore>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMicrosoftAppCenterAnalytics, MicrosoftAppCenterAnalytics>();
            // When the running UIApplication is TimerApplication, as Application.Main sets it up,
            // the app object itself becomes the inactivity service.
            if (UIApplication.SharedApplication is IAppInactivityService inactivityService)
            {
                Mvx.IoCProvider.RegisterSingleton(inactivityService);
            }
            // The screen presenter is built now rather than lazily; AppDelegate and the other
            // handlers fetch it with GetSingleton.
            Mvx.IoCProvider.RegisterSingleton<IScreenPresenter>(new ScreenPresenter());
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMainApplication, MainApplication>();
            // The managers the screens resolve: live-chat switch, chat state, test-run state.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Core.Managers.IConfigManager, Core.Managers.ConfigManager>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Core.Utilities.IStorageUtility, Core.Utilities.StorageUtility>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<Core.Managers.DataPresistence.IDataPresistenceManager, Core.Managers.DataPresistence.DataPresistenceManager>();

            // A Serilog logger with Debug as its lowest level, registered as the ILogger that
            // resolves return.
            var logger = new Serilog.LoggerConfiguration()
                .MinimumLevel.Debug()
                .CreateLogger();

            Mvx.IoCProvider.RegisterSingleton<Serilog.ILogger>(logger);

            // Reads App Center's analytics and crash switches synchronously, blocking until each
            // answer arrives.
            if (Analytics.IsEnabledAsync().GetAwaiter().GetResult())
            {
                Analytics.SetEnabledAsync(true);
            }

            if (Crashes.IsEnabledAsync().GetAwaiter().GetResult())
            {
                Crashes.SetEnabledAsync(true);
            }
        }

        protected override void InitializeLastChance()
        {
            base.InitializeLastChance();

            // The formatter is created only when none exists yet.
            if (_displayFormatter == null)
            {
                _displayFormatter = new DisplayFormatter();
            }

            // A call asked for by a screen is dialled by the phone-call plug-in.
            _callDialToken = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<CallDialMessage>(
                message => Mvx.IoCProvider.Resolve<IMvxPhoneCallTask>().MakePhoneCall(null, message.PhoneNumber));
        }

        /// <summary>
        /// Screens are shown through MainViewPresenter, built with the app delegate and the window
        /// MvvmCross created.
        /// </summary>
        protected override MvxIosViewPresenter CreateIosViewPresenter()
        {
            return new MainViewPresenter(ApplicationDelegate, Window);
        }

        /// <summary>
        /// Converters are registered under the names that bindings use; AddOrOverwrite replaces any
        /// converter already under the same name.
        /// </summary>
        protected override void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            registry.AddOrOverwrite("Currency", new CurrencyValueConverter());
            // The dashboard's progress bar takes the remaining share as a whole percentage.
            registry.AddOrOverwrite("ProgressBarXamarGff", new PercentageToIntegerConverter());
            // The modals' body text is bound through the converter by its full name.
            registry.AddOrOverwrite(nameof(Converters.AppLinkedUrlConverter), new Converters.AppLinkedUrlConverter());

            base.FillValueConverters(registry);
        }

        protected override void FillBindingNames(IMvxBindingNameRegistry registry)
        {
            base.FillBindingNames(registry);
        }

        /// <summary>
        /// Binding the Progress name on a UIStackView creates a UIStackViewProgressTargetBinding
        /// for that stack.
        /// </summary>
        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            registry.RegisterCustomBindingFactory<UIStackView>(Core.Constants.BindingConstants.Progress, stack => new UIStackViewProgressTargetBinding(stack));
        }
    }

    /// <summary>
    /// Each method touches a property, event or method of a type that bindings or reflection reach,
    /// so the linker keeps it. The event handlers only read values and change nothing.
    /// </summary>
    public sealed class LinkerPleaseInclude
    {
        public void Include(MvvmCross.Binding.BindingContext.MvxTaskBasedBindingContext c)
        {
            c.ToString();
        }

        public void Include(UIKit.UIButton uiButton)
        {
            uiButton.TouchUpInside += (s, e) => { var title = uiButton.CurrentTitle; };
        }

        public void Include(UIBarButtonItem barButton)
        {
            barButton.Clicked += (s, e) => { var title = barButton.Title; };
        }

        public void Include(UITextField textField)
        {
            textField.EditingChanged += (sender, args) => { var text = textField.Text; };
        }

        public void Include(UITextView textView)
        {
            textView.Changed += (sender, args) => { var text = textView.Text; };
        }

        public void Include(UILabel label)
        {
            var text = label.Text;
        }

        public void Include(NSTextStorage textStorage)
        {
            textStorage.DidProcessEditing += (sender, args) => { var length = textStorage.Length; };
        }

        public void Include(UIImageView imageView)
        {
            var img = imageView.Image; img = null;
        }

        public void Include(UIDatePicker date)
        {
            date.ValueChanged += (sender, args) => { var value = date.Date; };
        }

        public void Include(UISlider slider)
        {
            slider.ValueChanged += (sender, args) => { var value = slider.Value; };
        }

        public void Include(UIProgressView progress)
        {
            progress.Progress = 0;
        }

        public void Include(UISwitch sw)
        {
            sw.ValueChanged += (sender, args) => { var on = sw.On; };
        }

        public void Include(MvxViewController vc)
        {
            vc.Title = "";
        }

        public void Include(UIStepper s)
        {
            s.ValueChanged += (sender, args) => { var value = s.Value; };
        }

        public void Include(UIPageControl s)
        {
            s.ValueChanged += (sender, args) => { var page = s.CurrentPage; };
        }

        /// <summary>
        /// Reads each member of the collection-change arguments, so all of them are kept.
        /// </summary>
        public void Include(INotifyCollectionChanged changed)
        {
            changed.CollectionChanged += (s, e) =>
            {
                var test = e.Action;
                var test2 = e.NewItems;
                var test3 = e.NewStartingIndex;
                var test4 = e.OldItems;
                var test5 = e.OldStartingIndex;
            };
        }

        public void Include(ICommand command)
        {
            command.CanExecuteChanged += (s, e) =>
            {
                var canExecute = command.CanExecute(null);
            };
        }

        public void Include(MvvmCross.IoC.MvxPropertyInjector injector)
        {
            var test = injector.ToString();
            test = test + "a";
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) => {
                var propertyName = e.PropertyName;
            };
        }

        /// <summary>
        /// An empty method still keeps its parameter types, because its signature names them.
        /// </summary>
        public void Include(MvvmCross.Navigation.MvxNavigationService service, MvvmCross.ViewModels.IMvxViewModelLoader loader)
        {
        }

        public void Include(MvvmCross.Core.MvxSettings settings)
        {
        }

        public void Include(MvvmCross.Core.MvxStringToTypeParser parser)
        {
        }

        public void Include(MvvmCross.ViewModels.MvxViewModelLoader loader)
        {
        }

        public void Include(MvvmCross.ViewModels.MvxViewModelViewLookupBuilder viewModelViewLookupBuilder)
        {
            viewModelViewLookupBuilder.ToString();
        }

        public void Include(MvvmCross.ViewModels.MvxViewModelViewTypeFinder viewModelViewTypeFinder)
        {
            viewModelViewTypeFinder.ToString();
        }

        public void Include(MvvmCross.Commands.MvxCommandCollectionBuilder commandCollectionBuilder)
        {
        }

        public void Include(MvvmCross.ViewModels.MvxStringDictionaryNavigationSerializer stringDictionaryNavigationSerializer)
        {
        }

        public void Include(MvvmCross.ViewModels.MvxChildViewModelCache childViewModelCache)
        {
        }

        public void Include(Newtonsoft.Json.Converters.StringEnumConverter stringEnumConverter)
        {
        }

        public void Include(System.ConsoleColor color)
        {
        }

        public void Include(Serilog.ILogger logger)
        {
            logger.ToString();
        }

        /// <summary>
        /// Keeps this Dorrizo SDK member referenced so the linker does not remove it.
        /// </summary>
        public void Include(Dorrizo_SDK dorrizo)
        {
            dorrizo.GenerateRandomRequestStr();
        }
    }
}
