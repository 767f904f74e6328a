/*
 * Holds what a card shows for one account link and raises a change notification only when Title is
 * set. One constructor records just the link type. The other fills the person, account number and
 * note, and leaves the link type at its enum default.
 */
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    using System.Drawing;
    using PrisaLix.Mobile.Core.Models;

    public sealed class AccountLinkViewModel : BaseNotifyPropertyChanged
    {
        Color titleColor;

        AccountLinkType linkType;

        string _accessibilityId;

        string _title;

        public Color TitleColor { get => titleColor; private set => titleColor = value; }
        public AccountLinkType LinkType { get => linkType; private set => linkType = value; }
        public string AccessibilityId { set => _accessibilityId = value; }
        public string Title {
            get => _title;
            set
            {
                _title = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Only the link type is stored here, so Title stays null until it is set. Email,
        /// AccountNumber and Note have no setters, so with this constructor they stay null for
        /// good.
        /// </summary>
        public AccountLinkViewModel(AccountLinkType linktype) => linkType = linktype;

        /// <summary>
        /// A link to another profile that shares the account: its person, masked account number
        /// and a note to show under it.
        /// </summary>
        public AccountLinkViewModel(string email, string name, string accountNumber, string note)
        {
            Email = email;
            // Writes the field directly, so no change notification fires during construction.
            _title = name;
            AccountNumber = accountNumber;
            Note = note;
        }

        public string Email { get; }

        public string AccountNumber { get; }

        public string Note { get; }
    }
}
