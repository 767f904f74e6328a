/*
 * Fills in the base screen's hooks for paying by mail. The steps list puts an info box after the
 * first step, filled from _account with the account number, legal name, past-due, current-due and
 * total amounts and the next payment date; then come steps two and three, with the regular and
 * overnight addresses numbered 1 and 2 beneath step three. The past-due row is flagged to show
 * only when PastDueAmount is above zero, so 0 hides it and 25.00 shows it, while the current-due
 * row is always flagged on.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Pay-by-mail instructions; the analytics page is reported as a mailed check.
    /// </summary>
    public sealed class OtherPaymentsMailViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Reported as a mailed check whether the user came from the regular or the balance option,
        /// since both overview commands lead here.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentMailCheck;

        /// <summary>
        /// Heading given to the StepsList as its first argument.
        /// </summary>
        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsMailStepsTitle;

        /// <summary>
        /// nameof supplies the resource key name for the title.
        /// </summary>
        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsMailTitle);

        /// <summary>
        /// True only for a finalized account that is also either ineligible for a pay plan or paid
        /// ahead.
        /// </summary>
        private bool IsFinalizeLeasePaidAheadOrWithoutPlan => PaymentOptionsProvider.OtherPaymentsDetails.IsFinalized &&
                                                              (PaymentOptionsProvider.OtherPaymentsDetails.IsPayPlanIneligible ||
                                                               PaymentOptionsProvider.OtherPaymentsDetails.IsAccountPaidAhead);

        // The steps, then the things to know, from the app's texts; sub-bullets keep their own number.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null,
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPaymentStep1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailInfoBoxHeader)
                {
                    MailCellItem = new ProcessListMailCellItem
                    {
                        AccountHeader = TextConstants.Text_OtherPayments_MailInfoBoxAccountHeader,
                        Account = _account.AccountNumberString,
                        AccountHolderHeader = TextConstants.Text_OtherPayments_MailInfoBoxAccountHolderHeader,
                        AccountHolder = _account.LegalName,
                        PastDueHeader = TextConstants.Text_OtherPayments_MailInfoBoxPastDueHeader,
                        PastDue = _account.PastDueAmount,
                        ShowPastDue = _account.PastDueAmount > 0,
                        CurrentDueHeader = TextConstants.Text_OtherPayments_MailInfoBoxCurrentDueHeader,
                        CurrentDue = _account.CurrentDueAmount,
                        ShowCurrentDue = true,
                        TotalDueHeader = TextConstants.Text_OtherPayments_MailInfoBoxTotalDueHeader,
                        TotalDue = _account.TotalAmountDue,
                        DateDueHeader = TextConstants.Text_OtherPayments_MailInfoBoxDateDueHeader,
                        DateDue = _account.NextPaymentDate
                    }
                },
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPaymentStep2),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPaymentStep3),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPaymentAddress_Regular, 1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPaymentAddress_Overnight, 2));

        /// <summary>
        /// Four flat notes under the generic header, the same one the phone screen uses, while the
        /// cash and credit screens each pass their own header.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList(TextConstants.Text_ThingsToKnow_Header,
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPayment_ThingsToKnow_1),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPayment_ThingsToKnow_2),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPayment_ThingsToKnow_3),
                new ProcessListCellItem(TextConstants.Text_OtherPayments_MailPayment_ThingsToKnow_4));
    }
}
