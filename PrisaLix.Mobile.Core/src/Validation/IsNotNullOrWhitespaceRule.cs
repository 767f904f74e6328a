/*
 * Fails null, empty and whitespace-only strings.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class IsNotNullOrWhitespaceRule : IsNotNullRule<string>
    {
        #region Methods
        public IsNotNullOrWhitespaceRule()
        {
        }

        public IsNotNullOrWhitespaceRule(string validationMessageKey)
        {
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// Replaces the base check outright, so three spaces fail even though they are not null.
        /// </summary>
        public override bool Check(string value) => !string.IsNullOrWhiteSpace(value);
        #endregion
    }
}
