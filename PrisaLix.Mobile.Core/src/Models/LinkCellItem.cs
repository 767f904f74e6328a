using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// LinkCellItem for AutoLink data binding
    /// </summary>
    public sealed class LinkCellItem<TLinkCellItemType> : LinkCellItem where TLinkCellItemType : System.Enum
    {
        #region Properties

        /// <summary>
        /// Gets or sets the type of the link cell item.
        /// </summary>
        /// <value>
        /// The type of the link cell item.
        /// </value>
        public TLinkCellItemType LinkCellItemType { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkCellItem"/> class.
        /// </summary>
        /// <param name="linkCellItemType">Type of the link cell item.</param>
        public LinkCellItem(TLinkCellItemType linkCellItemType)
        {
            // The enum value tells the binding which kind of link this cell represents.
            LinkCellItemType = linkCellItemType;
        }

        #endregion
    }

    /// <summary>
    /// LinkCellItem for AutoLink data binding
    /// </summary>
    public class LinkCellItem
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
        /// Gets or sets the subtitle.
        /// </summary>
        /// <value>
        /// The subtitle.
        /// </value>
        public string Subtitle { get => _subtitle; set => _subtitle = value; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        public string Url { get => _url; set => _url = value; }

        /// <summary>
        /// Gets or sets the element identifier.
        /// </summary>
        /// <value>
        /// The element ID.
        /// </value>
        public string ElementID { get => _elementId; set => _elementId = value; }

        #endregion

        #region Fields
        /// <summary>
        /// All fields are set through write-only properties.
        /// </summary>
        private string _title;
        private string _subtitle;
        private string _url;
        private string _elementId;
        #endregion
    }
}
