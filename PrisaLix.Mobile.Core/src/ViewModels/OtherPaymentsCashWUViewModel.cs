/*
 * Fills in the base screen's hooks for paying cash through Western Union. The steps list is the
 * first instruction, then CashPaymentBlock called with the code-city text, then steps two to four;
 * among these option screens, this is the only place CashPaymentBlock gets an argument. The notes
 * list has five top-level notes, three of them followed by numbered sub-items.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Cash payment instructions through Western Union; all behaviour comes from the base class.
    /// </summary>
    public sealed class OtherPaymentsCashWUViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Analytics page for Western Union cash; the credit-card Western Union screen reports a
        /// separate state.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCashWU;

        /// <summary>
        /// Heading placed first in the steps list built by GetSteps.
        /// </summary>
        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCashWUStepsTitle;

        /// <summary>
        /// Passed as the key's name through nameof; the text itself is not read here.
        /// </summary>
        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsCashWUTitle);

        // The steps, then the things to know, from the app's texts; sub-bullets keep their own number.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null,
                new ProcessListCellItem(TextConstants.Text_WU_Cash_StepOneInstructions),
                CashPaymentBlock(TextConstants.Text_CodeCity),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_StepTwoInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_StepThreeInstructions),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_StepFourInstructions));

        /// <summary>
        /// Numbering restarts under each parent note: notes 1 and 3 each get sub-items 1 to 4 and
        /// note 4 gets 1 to 3, while notes 2 and 5 have none.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList(TextConstants.Text_WU_Cash_ThingsToKnow_Header,
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_1),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_1_1, 1),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_1_2, 2),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_1_3, 3),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_1_4, 4),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_2),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_3),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_3_1, 1),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_3_2, 2),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_3_3, 3),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_3_4, 4),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_4),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_4_1, 1),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_4_2, 2),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_4_3, 3),
                new ProcessListCellItem(TextConstants.Text_WU_Cash_ThingsToKnow_5));
    }
}
