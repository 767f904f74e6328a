/*
 * Fills in the base screen's hooks for paying by phone. The steps list has three top-level steps.
 * Under step two, sub-item 1 is followed by an unnumbered block showing the car and account
 * number, then sub-items 2 to 4; step three has sub-items 1 and 2. The car text joins year, make
 * and model from _account.Vehicle with spaces; with no vehicle each part is null and interpolates
 * as empty, leaving just two spaces.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Phone payment instructions, reported to analytics as agent-assisted.
    /// </summary>
    public sealed class OtherPaymentsPhoneViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Reported as agent-assisted even when the user opened it from the automated-phone option,
        /// since both overview commands lead here.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentPhoneAgentAssisted;

        /// <summary>
        /// First argument of the StepsList that GetSteps builds.
        /// </summary>
        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsPhoneStepsTitle;

        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsPhoneTitle);

        // The steps, then the things to know, from the app's texts; sub-bullets keep their own number.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null,
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep2),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep2_1, 1),
                new ProcessListCellItem
                {
                    PhoneCellItem = new ProcessListPhoneCellItem
                    {
                        Car = $"{_account.Vehicle?.VehicleYear} {_account.Vehicle?.VehicleMake} {_account.Vehicle?.VehicleModel}",
                        AccountNumber = _account.AccountNumberString
                    }
                },
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep2_2, 2),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep2_3, 3),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep2_4, 4),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep3),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep3_1, 1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePaymentStep3_2, 2));

        /// <summary>
        /// Uses the generic header; the third note carries sub-items 1 to 3.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList(TextConstants.Text_ThingsToKnow_Header,
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePayment_ThingsToKnow_1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePayment_ThingsToKnow_2),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePayment_ThingsToKnow_3),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePayment_ThingsToKnow_3_1, 1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePayment_ThingsToKnow_3_2, 2),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_PhonePayment_ThingsToKnow_3_3, 3));
    }
}
