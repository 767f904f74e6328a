/*
 * Runs the sign-in tour: Prepare builds the fixed list of cards, marks the tour as shown in the
 * data store and starts on the first card. The Next command steps the current card forward and
 * raises the properties that depend on it. Sign-in and register commands leave the tour, the
 * register command opening a web link. ViewAppearing initialises the terms-and-conditions
 * notification provider.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Cards;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class OnboardingViewModel : BaseViewModel<OnboardingType>, IWelcomeViewModel
    {
        #region Private Member Variables

        private readonly IDataStore _dataStore;
        private readonly IDeviceHelper _deviceHelper;

        public OnboardingViewModel(IDataStore dataStore, IDeviceHelper deviceHelper)
        {
            _dataStore = dataStore;
            _deviceHelper = deviceHelper;
            // Goes to sign-in even before the last card is reached.
            LoginCommand = new MvxAsyncCommand(() => NavigationService.Navigate<LoginViewModel>());
            GoToNextCommand = new MvxCommand(GoToNext);
            // Called here only to create RegisterCommand before the view binds to it.
            NavigateToLogin();
        }

        private MvvmCross.ViewModels.MvxObservableCollection<object> _cards;
        private object _currentCard;
        public Boolean IsNewUser;

        #endregion

        #region Public Member Variables

        public MvvmCross.ViewModels.MvxObservableCollection<object> Cards
        {
            get => _cards;
            set => _cards = value;
        }

        public object CurrentCard
        {
            // Setting this raises no notification; GoToNext raises the dependent properties
            // itself.
            set => _currentCard = value;
        }

        /// <summary>
        /// The current card as a slide (its image); null for a card that is not one.
        /// </summary>
        public Interfaces.ICarouselCardView CurrentOnboardingSlide => _currentCard as Interfaces.ICarouselCardView;

        public int CurrentIndex
        {
            // IndexOf gives -1 when the current card is not in the list.
            get => _cards.IndexOf(_currentCard);
        }

        public bool OnLastSlide
        {
            // With five cards, index 4 gives 4 >= 4, so the last card counts as last; an empty
            // list makes this true for index -1.
            get => CurrentIndex >= _cards.Count - 1;
        }

        public bool ShowRegisterButton
        {
            // Hidden only when DeviceIsAiA is set and the idiom is not Desktop.
            get => !_deviceHelper.DeviceIsAiA || _deviceHelper.Idiom == DeviceIdiom.Desktop;

        }

        public string LoginButtonLabel
        {
            // The "(*) " prefix is added on any platform other than iOS and Android.
            get => !(_deviceHelper.IsIOS() || _deviceHelper.IsAndroid()) ? $"(*) {LocalizedStrings.LoginCta}" : LocalizedStrings.LoginCta;

        }
        
        public string NextText => CommonResources.OnboardingNextText;

        public string SkipToLoginText => CommonResources.OnboardingSkipToLoginText;

        public string RegisterAccountText => CommonResources.RegisterMyAccountButtonText;

        #endregion

#region Commands

        public IMvxAsyncCommand LoginCommand { get; private set; }

        public IMvxAsyncCommand<string> RegisterCommand { get; private set; }

        public IMvxCommand GoToNextCommand { get; private set; }
        #endregion

        #region Overrides

        public sealed override void SendAnalytics()
        {

        }

        /// <summary>
        /// The pages of the tour, from the first; they are shown once, so later starts go straight
        /// to sign-in.
        /// </summary>
        public sealed override void Prepare(OnboardingType type)
        {
            // Only a NewUser type sets this; any other type leaves it false.
            IsNewUser = type == OnboardingType.NewUser;
            Cards = new MvvmCross.ViewModels.MvxObservableCollection<object>
            {
                new WelcomeCarouselCardViewModel(TextConstants.Onboarding_Title_Welcome, TextConstants.Onboarding_Description_Welcome, OnboardingScreenType.Welcome, TextConstants.Onboarding_Description2_Welcome),
                new CarouselCardViewModel(TextConstants.Onboarding_Title_Payments, TextConstants.Onboarding_Description_Payments, OnboardingScreenType.MakePayments),
                new CarouselCardViewModel(TextConstants.Onboarding_Title_AutoPay, TextConstants.Onboarding_Description_AutoPay, OnboardingScreenType.AutoPay),
                new CarouselCardViewModel(TextConstants.Onboarding_Title_Chat, TextConstants.Onboarding_Description_Chat, OnboardingScreenType.Chat),
                new CarouselCardViewModel(TextConstants.Onboarding_Title_Paperless, TextConstants.Onboarding_Description_Paperless, OnboardingScreenType.Statements),
            };
            CurrentCard = Cards[0];
            // Saved as soon as the tour is prepared, whether or not the user reaches the end.
            _dataStore.SaveShowOnboardingScreen(false);
        }
        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.WelcomeTagLine);

        public sealed override async void ViewAppearing()
        {
            // The provider is resolved from the container on every appearance, so Init runs each
            // time.
            await MvvmCross.Mvx.IoCProvider.Resolve<ITermsAndConditionsNotificationProvider>().Init();
        }

        #endregion

        /// <summary>
        /// Shows the next slide; Next is hidden on the last one.
        /// </summary>
        private void GoToNext()
        {
            // Reads the index from the current card, so no separate counter has to stay in sync.
            CurrentCard = _cards[CurrentIndex + 1];
            // CurrentIndex has no notification of its own; these two are what the view needs after
            // a step.
            RaisePropertyChanged(nameof(CurrentOnboardingSlide));
            RaisePropertyChanged(nameof(OnLastSlide));
        }

        public void NavigateToLogin()
        {
            RegisterCommand = new MvxAsyncCommand<string>( async (url) =>
            {
                // The URL comes from the command parameter given by the view; the tour itself
                // stays open.
                await Launcher.OpenAsync(url);
            });
        }
    }
}
