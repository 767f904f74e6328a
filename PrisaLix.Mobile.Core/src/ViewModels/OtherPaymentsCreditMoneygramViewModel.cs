/*
 * Fills in the base screen's hooks for paying by credit card through MoneyGram. Its steps list
 * places the same argument-less CashPaymentBlock after the first instruction, as the MoneyGram
 * cash screen does, followed by steps two and three; its notes list is six flat notes.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Credit card payment instructions through MoneyGram; all behaviour comes from the base class.
    /// </summary>
    public sealed class OtherPaymentsCreditMoneygramViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Credit-card MoneyGram analytics page, kept apart from the cash MoneyGram one.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCreditMoneyGram;

        /// <summary>
        /// Heading passed first to the StepsList in GetSteps.
        /// </summary>
        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCreditMoneygramStepsTitle;

        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsCreditMoneygramTitle);

        // The steps, then the things to know, from the app's texts; sub-bullets keep their own number.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null,
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_StepOneInstructions),
                CashPaymentBlock(),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_StepTwoInstructions),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_StepThreeInstructions));

        /// <summary>
        /// Every note here is top level: none passes the second number argument that the other
        /// screens use for sub-items.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList(TextConstants.Text_Moneygram_Credit_ThingsToKnow_Header,
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_ThingsToKnow_1),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_ThingsToKnow_2),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_ThingsToKnow_3),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_ThingsToKnow_4),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_ThingsToKnow_5),
                new ProcessListCellItem(TextConstants.Text_Moneygram_Credit_ThingsToKnow_6));
    }
}
