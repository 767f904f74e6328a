/*
 * Validation rule whose outcome is set by hand rather than computed from the value: it fails while
 * its invalid flag is true, unless a predicate given through Create is present, which then decides
 * alone.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class ManualTriggerRule<T> : ValidationRule<T>
    {
        #region Fields
        private bool _isInvalid;
        #endregion

        #region Properties
        public bool InvalidState
        {
            // Write-only, so the owner can flip the outcome later; the next validation picks it
            // up.
            set => _isInvalid = value;
        }
        #endregion

        #region Methods
        public ManualTriggerRule(bool isInvalid)
        {
            _isInvalid = isInvalid;
        }

        public ManualTriggerRule(bool isInvalid, string validationMessageKey)
        {
            _isInvalid = isInvalid;
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// A rule that fails, with the message given, whenever check answers false.
        /// </summary>
        public static ManualTriggerRule<T> Create(string validationMessage, System.Func<T, bool> check)
            => new ManualTriggerRule<T>(false) { ValidationMessage = validationMessage, _check = check };

        private System.Func<T, bool> _check;

        /// <summary>
        /// A predicate from Create takes precedence, and the flag is then ignored; e.g. new
        /// ManualTriggerRule(true) fails every value.
        /// </summary>
        public override bool Check(T value) => _check != null ? _check(value) : !_isInvalid;
        #endregion
    }
}
