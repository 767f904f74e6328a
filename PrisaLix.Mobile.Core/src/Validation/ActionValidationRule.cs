/*
 * Wraps any delegate as a validation rule: Check returns whatever the predicate gives for the
 * value, and the second constructor also sets the message key.
 */
using System;

namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class ActionValidationRule<T> : ValidationRule<T>
    {
        #region Fields
        private readonly Func<T, bool> _predicate;
        #endregion

        #region Methods
        public ActionValidationRule(Func<T, bool> predicate)
        {
            _predicate = predicate;
        }

        public ActionValidationRule(Func<T, bool> predicate, string validationMessageKey)
        {
            _predicate = predicate;
            ValidationMessageKey = validationMessageKey;
        }

        public override bool Check(T value) => _predicate(value);
        #endregion
    }
}
