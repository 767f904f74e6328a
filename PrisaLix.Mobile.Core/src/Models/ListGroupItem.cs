using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// ListGroupItem Generic Class that implements IListGroupItem
    /// </summary>
    /// <typeparam name="T">Type of List Item to be Contained</typeparam>
    /// <seealso cref="PrisaLix.Mobile.Core.Models.IListGroupItem{T}" />
    public class ListGroupItem<T> : IListGroupItem<T>
    {
        #region Properties

        /// <summary>
        /// Items contained within a listview
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public List<T> Items { get => _items; set => _items = value; }

        #endregion

        #region Fields

        /// <summary>
        /// The group holds the item list exactly as it is assigned.
        /// </summary>
        private List<T> _items;

        #endregion
    }
}
