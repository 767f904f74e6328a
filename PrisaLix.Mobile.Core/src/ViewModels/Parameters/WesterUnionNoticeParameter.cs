/*
 * Sets up the notice screen: whether to show a debit fee, whether it was opened from managing
 * debit cards, and the state of the hide-next-time checkbox.
 */
namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class WesterUnionNoticeParameter
    {
        bool showDebitFee;

        bool isForManageDebitCards;

        /// <summary>
        /// HideNoticeNextTime gets a fresh object from its initializer for every instance, so it is
        /// not null unless someone reassigns it.
        /// </summary>
        public WesterUnionNoticeParameter(bool showDebitFee, bool isForManageDebitCards)
        {
            ShowDebitFee = showDebitFee;
            IsForManageDebitCards = isForManageDebitCards;
        }

        public bool ShowDebitFee { get => showDebitFee; set => showDebitFee = value; }
        public bool IsForManageDebitCards { get => isForManageDebitCards; set => isForManageDebitCards = value; }

        /// <summary>
        /// The "hide this notice next time" checkbox.
        /// </summary>
        public Validation.InputValidatableObject<bool> HideNoticeNextTime { get; set; } = new Validation.InputValidatableObject<bool>();
    }
}
