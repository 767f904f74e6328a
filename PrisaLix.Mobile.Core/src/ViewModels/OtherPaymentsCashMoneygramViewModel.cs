/*
 * Fills in the base screen's hooks for paying cash through MoneyGram: the analytics page, the
 * steps heading, the title resource and two lists. The steps list holds the first instruction,
 * then the block from CashPaymentBlock with no argument, then steps two to six. The notes list
 * holds three top-level notes, with five numbered sub-items under the second.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Cash payment instructions through MoneyGram; all behaviour comes from the base class.
    /// </summary>
    public sealed class OtherPaymentsCashMoneygramViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Names the analytics page for this screen; each of the other option screens here passes
        /// its own state.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCashMoneyGram;

        /// <summary>
        /// Heading over the steps list; GetSteps passes it as the list's first argument.
        /// </summary>
        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCashMoneygramStepsTitle;

        /// <summary>
        /// nameof yields the key's name, not the localized text itself.
        /// </summary>
        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsCashMoneygramTitle);

        // The steps, then the things to know, from the app's texts; sub-bullets keep their own number.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null,
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_StepOneInstructions),
                CashPaymentBlock(),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_StepTwoInstructions),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_StepThreeInstructions),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_StepFourInstructions),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_StepFiveInstructions),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_StepSixInstructions));

        /// <summary>
        /// The sub-items are numbered 1 to 5 and sit between the second and third notes, so moving
        /// a line changes which note they appear under.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList(TextConstants.Text_Moneygram_Cash_ThingsToKnow_Header,
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_1),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_2),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_2_1, 1),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_2_2, 2),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_2_3, 3),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_2_4, 4),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_2_5, 5),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Cash_ThingsToKnow_3));
    }
}
