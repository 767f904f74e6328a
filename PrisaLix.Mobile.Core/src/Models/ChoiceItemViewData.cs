namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// ChoiceItemViewData class that's just Name, Value pair.
    /// </summary>
    public sealed class ChoiceItemViewData
    {
        #region Properties

        /// <summary>
        /// Item Name to Display
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Item value to obtain
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value { get => _value; set => _value = value; }

        public bool IsSelected { get; set; }

        #endregion

        #region Constructors

        public ChoiceItemViewData(string name, object value, bool isSelected)
        {
            _name = name;
            _value = value;
            IsSelected = isSelected;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Name is what the user sees, and Value is the object that comes back when it is picked.
        /// </summary>
        private string _name;
        private object _value;

        #endregion

        /// <summary>
        /// The last digits of the phone number the choice stands for.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Whether the phone number of the choice is new, kept or to be deleted.
        /// </summary>
        public ExtendedPhoneType PinSelectionType { get; set; }
    }
}
