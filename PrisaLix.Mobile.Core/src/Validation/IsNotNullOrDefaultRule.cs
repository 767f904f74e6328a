/*
 * A value must pass the base null rule and also differ from default(T), so for int 0 fails and for
 * a nullable type null fails.
 */
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class IsNotNullOrDefaultRule<T> : IsNotNullRule<T>
    {
        #region Methods
        public IsNotNullOrDefaultRule()
        {
        }

        public IsNotNullOrDefaultRule(string validationMessageKey)
        {
            ValidationMessageKey = validationMessageKey;
        }

        public override bool Check(T value) => base.Check(value) && !EqualityComparer<T>.Default.Equals(value, default);
        #endregion
    }
}
