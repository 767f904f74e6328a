/*
 * Lets the user pick an autopay frequency and returns the choice as the screen's result.
 * Prepare(parameter) builds one choice item per frequency and marks the incoming frequency as
 * selected. Bi-weekly and weekly are shown only when a regular payment amount is known. The
 * parameterless Prepare creates the command that closes the screen with the picked value.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AutoPayFrequencyViewModel : BaseViewModel<PaymentFrequencyParameter, PaymentFrequencyType>
    {
        /// <summary>
        /// Set once from the parameter; the choice items compare against it.
        /// </summary>
        PaymentFrequencyType _selectedFrequency;
        ChoiceItemViewData _monthlyChoiceData;
        ChoiceItemViewData _biWeeklyChoiceData;
        ChoiceItemViewData _weeklyChoiceData;
        bool _showBiWeekly;
        bool _showWeekly;
        readonly IHapticEngine _hapticEngine;

        public AutoPayFrequencyViewModel(IHapticEngine hapticEngine)
        {
            _hapticEngine = hapticEngine;
        }

        public PaymentFrequencyType SelectedFrequency
        {
            get => _selectedFrequency;
            set => _selectedFrequency = value;
        }
        
        public ChoiceItemViewData MonthlyChoiceData
        {
            set => _monthlyChoiceData = value;
        }
        
        public ChoiceItemViewData BiWeeklyChoiceData
        {
            set => _biWeeklyChoiceData = value;
        }
        
        public ChoiceItemViewData WeeklyChoiceData
        {
            set => _weeklyChoiceData = value;
        }
        
        public bool ShowBiWeekly
        {
            set => _showBiWeekly = value;
        }
        
        public bool ShowWeekly
        {
            set => _showWeekly = value;
        }

        public IMvxAsyncCommand<PaymentFrequencyType> FrequencySelectedCommand { get; private set; }

        /// <summary>
        /// Null-conditional, so a missing haptic engine just skips the feedback.
        /// </summary>
        void ToggleHapticFeedback() => _hapticEngine?.Response(HapticResponse.ButtonTap);

        public sealed override void Prepare()
        {
            // Created here so it exists whichever Prepare overload runs; Prepare(parameter) calls
            // this one first.
            FrequencySelectedCommand = new MvxAsyncCommand<PaymentFrequencyType>(async value =>
            {
                ToggleHapticFeedback();
                // The tapped frequency becomes the close result, after the haptic tap.
                await NavigationService.Close(this, value);
            });
        }

        public sealed override void Prepare(PaymentFrequencyParameter parameter)
        {
            Prepare();
            // The preselected item is the frequency the parameter brings.
            SelectedFrequency = parameter.SelectedPaymentFrequency;
            // At most one item is flagged: the one whose type equals the incoming frequency. A
            // value other than these three flags none of them.
            MonthlyChoiceData = new ChoiceItemViewData(FrequencyLocalizations.MonthlyText, PaymentFrequencyType.Monthly, _selectedFrequency == PaymentFrequencyType.Monthly);
            BiWeeklyChoiceData = new ChoiceItemViewData(FrequencyLocalizations.BiWeeklyText, PaymentFrequencyType.BiWeekly, _selectedFrequency == PaymentFrequencyType.BiWeekly);
            WeeklyChoiceData = new ChoiceItemViewData(FrequencyLocalizations.WeeklyText, PaymentFrequencyType.Weekly, _selectedFrequency == PaymentFrequencyType.Weekly);
            // Both extra options share one test: a null regular amount leaves only monthly.
            ShowBiWeekly = parameter.RegularPaymentAmount != null;
            ShowWeekly = parameter.RegularPaymentAmount != null;
        }

        /// <summary>
        /// A literal resource key, unlike the nameof keys used by the other screens.
        /// </summary>
        protected sealed override string TitleLocalizationResource => "PageTitles_AutoPayFrequency";

        public sealed override void SendAnalytics()
        {
        }
    }
}
