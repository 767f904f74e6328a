using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Api.Interfaces;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models.Base;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Go Paperless Account Cell Item for Binding to a ListView
    /// </summary>
    public sealed class GoPaperlessAccountCellItem : BaseToggleCellItem, IPaperlessEnrollmentModel
    {
        #region Members

        /// <summary>
        /// The full account number is kept here and is shown only in masked form.
        /// </summary>
        private string _accountNumberString;
        private Vehicle _vehicle;
        private string _accountTitleShort;
        private string _accessibilityId;
        /// <summary>
        /// A personal loan has no vehicle, so the vehicle year is hidden for it.
        /// </summary>
        private bool _isPersonalLoan;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the vehicle.
        /// </summary>
        /// <value>
        /// The vehicle.
        /// </value>
        public Vehicle Vehicle { get => _vehicle; set => _vehicle = value; }

        /// <summary>
        /// Gets or sets the account title short.
        /// </summary>
        /// <value>
        /// The account title short.
        /// </value>
        public string AccountTitleShort { get => _accountTitleShort; set => _accountTitleShort = value; }

        /// <summary>
        /// Gets or sets the account accessibility ids.
        /// </summary>
        /// <value>
        /// The account access id.
        /// </value>
        public string AccessibilityId { get => _accessibilityId; set => _accessibilityId = value; }

        /// <summary>
        ///     Masked date for display to the user.
        /// </summary>
        public string AccountNumberStringDisplay => _accountNumberString.MaskAccountNumber();

        /// <summary>
        ///     Full string
        /// </summary>
        public string AccountNumberString { get => _accountNumberString; set => _accountNumberString = value; }

        /// <summary>
        /// Gets the paperless unavailable message.
        /// </summary>
        /// <value>
        /// The paperless unavailable message.
        /// </value>
        public string PaperlessUnavailableMessage =>
            PaperlessHardStop
                ? string.Format(PaperlessUnavailableMessageFormat, ContactDetails.ClientServicesNumberDisplay)
                : string.Empty;


        /// <summary>
        /// Gets a value indicating whether the fields indicating that paperless is unavailable should be shown
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show unavailable label]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowUnavailableLabel => PaperlessHardStop;

        /// <summary>
        /// Gets a value indicating whether [show vehicle year].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show vehicle year]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowVehicleYear => !_isPersonalLoan;

        /// <summary>
        /// Sets if the account is a personal loan or not
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is personal loan; otherwise, <c>false</c>.
        /// </value>
        public bool IsPersonalLoan { get => _isPersonalLoan; set => _isPersonalLoan = value; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GoPaperlessAccountCellItem"/> class.
        /// </summary>
        /// <param name="account">The account.</param>
        public GoPaperlessAccountCellItem(Account account)
        {
            // The base class fills the shared fields from the account.
            PopulateBaseFields(account);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GoPaperlessAccountCellItem"/> class.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="accessibilityId">The accessibility identifier.</param>
        public GoPaperlessAccountCellItem(Account account, string accessibilityId)
        {
            PopulateBaseFields(account);
            // The accessibility ID is set after the base fields so the value passed in is the one
            // that stays.
            _accessibilityId = accessibilityId;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Paperless cannot be chosen for the account (it is not eligible); the row then says so.
        /// </summary>
        private bool PaperlessHardStop { get; set; }

        private static string PaperlessUnavailableMessageFormat => AppSession.AppResources.GetString("Paperless_UnavailableMessageFormat");

        private void PopulateBaseFields(Account account)
        {
            _accountNumberString = account.AccountNumberString;
            _vehicle = account.Vehicle;
            _accountTitleShort = account.Vehicle?.DisplayTitleShort ?? account.AccountNumberString;
            _isPersonalLoan = account.Vehicle == null;
            PaperlessHardStop = !account.IsPaperlessEligible;
            CanToggle = !PaperlessHardStop;
            ToggleState = account.EBillEnroll;
        }

        #endregion
    }
}
