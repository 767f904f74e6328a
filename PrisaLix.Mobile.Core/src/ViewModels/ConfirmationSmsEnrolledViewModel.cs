/*
 * Shows the success screen after a phone number is enrolled for text message codes and offers one
 * way on, to the dashboard. Prepare receives the phone number and stores it through the write-only
 * PhoneNumber setter.
 */
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ConfirmationSmsEnrolledViewModel : BaseViewModel<string>
    {
        private string _phoneNumber;

        public string PhoneNumber
        {
            set => _phoneNumber = value;
        }

        protected override string TitleLocalizationResource { get; }

        /// <summary>
        /// The setter is private and only the constructor assigns it.
        /// </summary>
        public IMvxAsyncCommand GoToDashboardCommand { get; private set; }

        public ConfirmationSmsEnrolledViewModel()
        {
            // Navigates forward to RootViewModel with a new, empty parameter instead of closing
            // this screen.
            GoToDashboardCommand = new MvxAsyncCommand(() => NavigationService.Navigate<RootViewModel, RootViewModelParameter>(new RootViewModelParameter()));
        }

        public override void Prepare(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
        }

        /// <summary>
        /// Each text is read from the resources on every access, never stored.
        /// </summary>
        public string SmsEnrollSuccessHeaderTitle => Resources.CommonResources.SmsEnrollSuccessHeaderTitle;

        public string SmsEnrollSuccessContent => Resources.CommonResources.SmsEnrollSuccessContent;

        public string ContinueFinalButtonText => Resources.CommonResources.ContinueFinalButtonText;
    }
}
