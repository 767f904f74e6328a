/*
 * Input field whose value setter runs validation whenever the value really changes.
 */
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Validation
{
    public class InputValidatableObject<T> : ValidatableObject<T>
    {
        #region Properties

        public virtual bool IsEmpty => Value.ToString().Equals(string.Empty);

        /// <summary>
        /// A null Value, or one whose text is empty, counts as empty.
        /// </summary>
        public bool IsValueEmpty => string.IsNullOrEmpty(Value?.ToString());

        public override T Value
        {
            set
            {
                // Equal values are ignored; validation is skipped only when the new value is the
                // empty string, so clearing a field validates nothing while null or non-string
                // values still validate.
                if (!EqualityComparer<T>.Default.Equals(Value, value))
                {
                    base.Value = value;
                    if (!(base.Value?.Equals(string.Empty) ?? false))
                    {
                        Validate();
                    }
                }
            }
        }

        #endregion
    }
}
