/*
 * Fails any value equal to a stored comparison value, using T's default equality comparer; with no
 * comparison value given, it compares against default(T), e.g. 0 for int, so 0 fails.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class IsNotEqualToRule<T> : ValidationRule<T>
    {
        #region Fields
        private T _comparingValue;

        #endregion

        #region Properties
        private T ComparingValue
        {
            // Stores the new value unless it already equals the current one, in which case the
            // current instance is kept.
            set => _comparingValue = EqualityComparer<T>.Default.Equals(_comparingValue, value) ? _comparingValue : value;
        }

        #endregion

        #region Methods
        public IsNotEqualToRule()
        {
            ValidationMessageKey = AppStrings.NotEqualValidation;
        }

        public IsNotEqualToRule(T comparingValue)
        {
            ComparingValue = comparingValue;
            ValidationMessageKey = AppStrings.NotEqualValidation;
        }

        public IsNotEqualToRule(T comparingValue, string validationMessageKey)
        {
            ComparingValue = comparingValue;
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// E.g. with a comparison value of 5, Check(5) fails and Check(6) passes.
        /// </summary>
        public override bool Check(T value) => !EqualityComparer<T>.Default.Equals(value, _comparingValue);
        #endregion
    }
}
