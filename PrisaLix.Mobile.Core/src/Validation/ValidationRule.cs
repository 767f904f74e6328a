namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Base of every rule: a check on one value and the message shown when it fails.
    /// </summary>
    public abstract class ValidationRule<T> : IValidationRule<T>
    {
        public string Id { get; set; }

        public ValidationType ValidationType { get; set; } = ValidationType.Error;

        /// <summary>
        /// A resource key: the message becomes the text the resources hold for it, or the key
        /// itself when they hold none.
        /// </summary>
        public string ValidationMessageKey
        {
            set => ValidationMessage = AppSession.AppResources.GetString(value) ?? value;
        }

        public string ValidationMessage { get; set; }

        public bool FormatValidationMessage { get; set; }

        public abstract bool Check(T value);
    }
}
