/*
 * Checks one bool property of a T object against an expected value, finding the property by name
 * through reflection; a null object fails.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class BooleanRule<T> : ValidationRule<T>
    {
        #region Fields
        private readonly bool _expectedBooleanValue;
        private readonly string _propertyToCheck;
        #endregion

        #region Methods
        public BooleanRule(string propName, bool expected, string validationMessageKey)
        {
            _expectedBooleanValue = expected;
            _propertyToCheck = propName;
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// The property is looked up on typeof(T) on each call, so with (name, true) the rule
        /// passes only when that property reads true at check time.
        /// </summary>
        public override bool Check(T value) => value != null && (bool)typeof(T).GetProperty(_propertyToCheck).GetValue(value) == _expectedBooleanValue;
        #endregion
    }
}
