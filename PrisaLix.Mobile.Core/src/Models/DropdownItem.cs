using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// DropdownItem that allows any data to be attached through a Generic Parameter
    /// </summary>
    public sealed class DropdownItem<T> : DropdownItem
    {
         #region Properties

        /// <summary>
        /// Dropdown Item T Object
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public T Data { get => _data; set => _data = value; }

        #endregion

        #region Constructor

        /// <summary>
        /// Base Constructor
        /// </summary>
        public DropdownItem()
        {
        }

        /// <summary>
        /// Main Constructor
        /// </summary>
        /// <param name="data">The data.</param>
        public DropdownItem(T data)
        {
            // The typed payload travels with the item shown in the dropdown.
            _data = data;
        }

        #endregion

        #region Fields

        /// <summary>
        /// The typed payload is kept here, separate from the string Value in the base class.
        /// </summary>
        private T _data;

        #endregion
    }

    /// <summary>
    /// DropdownItem for display of dropdown list views in native or Xamarin Forms controls
    /// </summary>
    public class DropdownItem : MvxNotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get => _title; set => _title = value; }

        /// <summary>
        /// Gets or sets the accessibility identifier.
        /// </summary>
        /// <value>
        /// The accessibility identifier.
        /// </value>
        public string AccessibilityId { get => _accessibilityId; set => _accessibilityId = value; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value { get => _value; set => _value = value; }

        /// <summary>
        /// Gets or sets a value indicating whether to [keep selection].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [keep selection]; otherwise, <c>false</c>.
        /// </value>
        public bool KeepSelection { get => _keepSelection; set => _keepSelection = value; }

        #endregion

        #region Fields

        /// <summary>
        /// Title is the shown text, and Value is the string the item stands for.
        /// </summary>
        private string _title;
        private string _accessibilityId;
        private string _value;     
        /// <summary>
        /// KeepSelection is stored as given and is not read here.
        /// </summary>
        private bool _keepSelection;
        #endregion
    }
}
