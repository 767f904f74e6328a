namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Validity is set from outside, not worked out from the value; it holds whatever flag was last
    /// given.
    /// </summary>
    public sealed class ManualTriggerRule<T> : ValidationRule<T>
    {
        #region Fields
        private bool _isInvalid;
        #endregion

        #region Properties
        public bool InvalidState
        {
            // Lets a caller change the flag after construction, for example when account state
            // changes.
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

        public override bool Check(T value) => !_isInvalid;
        #endregion
    }
}
