/*
 * Passes a bool only when it is true, as for a box the user must tick; the message key is
 * optional.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class IsCheckedRule : ValidationRule<bool>
    {
        #region Methods
        public IsCheckedRule()
        {
        }

        public IsCheckedRule(string validationMessageKey)
        {
            ValidationMessageKey = validationMessageKey;
        }

        public override bool Check(bool value) => value;
        #endregion
    }
}
