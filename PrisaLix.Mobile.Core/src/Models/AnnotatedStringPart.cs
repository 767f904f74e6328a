namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The poco that contains the start position and the length position for the annotation
    /// </summary>
    public sealed class AnnotatedStringPart
    {
        #region fields

        /// <summary>
        /// Start and length give the span of the annotated text, measured in string indexes.
        /// </summary>
        private int _startPos;
        private int _length;
        /// <summary>
        /// This type decides how ExtraValue is used, for example as a phone number or a URL.
        /// </summary>
        private AnnotationType _extraValueType;
        private string _extraValue;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        /// <value>
        /// The start position.
        /// </value>
        public int StartPos { get => _startPos; set => _startPos = value; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public int Length { get => _length; set => _length = value; }

        /// <summary>
        /// Gets or sets the type of the extra value.
        /// </summary>
        /// <value>
        /// The type of the extra value.
        /// </value>
        public AnnotationType ExtraValueType { get => _extraValueType; set => _extraValueType = value; }

        /// <summary>
        /// Gets or sets the extra value.
        /// </summary>
        /// <value>
        /// The extra value. Phone numbers, website URLs, etc.
        /// </value>
        public string ExtraValue { get => _extraValue; set => _extraValue = value; }

        /// <summary>
        /// The type of annotation to apply based on event
        /// </summary>
        public enum AnnotationType
        {
            /// <summary>
            /// The unknown
            /// </summary>
            Unknown,

            /// <summary>
            /// The phone number
            /// </summary>
            PhoneLink,

            /// <summary>
            /// The website URL
            /// </summary>
            WebLink,

            /// <summary>
            /// URL for another page in the app
            /// </summary>
            AppLink,

            /// <summary>
            /// "Bold" the chosen text
            /// </summary>
            Bold,

            /// <summary>
            /// Sms link
            /// </summary>
            SmsLink
        }

        #endregion
    }
}
