/*
 * Fills in the base screen's hooks for paying by credit card through Western Union. The steps list
 * runs the five online steps first, then the first phone step, the argument-less CashPaymentBlock
 * and phone steps two to four, so the block sits inside the phone part rather than after step one.
 * The notes list is three flat notes.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Credit card payment instructions through Western Union; all behaviour comes from the base
    /// class.
    /// </summary>
    public sealed class OtherPaymentsCreditWUViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Credit-card Western Union analytics page, separate from the cash one.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCreditWU;

        /// <summary>
        /// Shown above both the online and the phone steps, since GetSteps builds them into one
        /// list.
        /// </summary>
        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCreditWUStepsTitle;

        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsCreditWUTitle);

        // The steps, then the things to know, from the app's texts; sub-bullets keep their own number.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null,
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepOneOnlineInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepTwoOnlineInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepThreeOnlineInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepFourOnlineInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepFiveOnlineInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepOnePhoneInstructions),
                CashPaymentBlock(),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepTwoPhoneInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepThreePhoneInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_StepFourPhoneInstructions));

        /// <summary>
        /// Only three notes and no sub-items, all under this screen's own Western Union credit
        /// header.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList(TextConstants.Text_WU_Credit_ThingsToKnow_Header,
                new ProcessListCellItem(TextConstants.Text_WU_Credit_ThingsToKnow_1),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_ThingsToKnow_2),
                new ProcessListCellItem(TextConstants.Text_WU_Credit_ThingsToKnow_3));
    }
}
