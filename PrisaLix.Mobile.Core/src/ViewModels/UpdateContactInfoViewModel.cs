/*
 * Lets a user edit the mailing address and phone numbers on one account and send them to the
 * server. Prepare stores the account and an empty request and runs before Initialize, which loads
 * the profile. PopulateFields then copies the account's contact info into the request and into
 * validatable field objects, and AddValidations adds required rules to some of those fields. Focus
 * and value handlers validate fields while the user edits, and the country and region pickers are
 * separate screens whose results are written back into the fields. UpdateContactInfoAsync
 * validates the fields, copies their values into the same request and sends it; on success it
 * posts a notification to the profile tab and closes with true.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Validation;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The bool is the result handed back when the screen closes; a successful save closes with
    /// true.
    /// </summary>
    public sealed class UpdateContactInfoViewModel : BaseViewModel<Account, bool>
    {
        #region Fields

        private readonly IAccountMediator _accountMediator;

        public UpdateContactInfoViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
            // In this class the flag only changes the wording of the success message; it is not
            // put into the request.
            OnApplyToAllAccountsCommand = new MvxCommand<bool>(OnApplyToAllAccounts);
            // Also runs after the country picker returns, so a chosen country refreshes the region
            // list.
            OnSelectCountryCommand = new MvxCommand<string>(SelectRegionsFromCountry);
            // The pickers open while their field can be edited, as the view's dropdowns did.
            GoToAccountCountryCommand = new MvxAsyncCommand(GoToAccountCountryAsync, () => _countryField?.IsEnabled == true);
            GoToAccountGeoRegionCommand = new MvxAsyncCommand(GoToAccountGeoRegionAsync, () => _geoRegionField?.IsEnabled == true);
            UpdateContactInfoCommand = new MvxAsyncCommand(UpdateContactInfoAsync);
        }

        private NotificationItem _notification;
        private Account _selectedAccountData;
        /// <summary>
        /// One request object holds the account's current values and is then sent. Values not
        /// edited here, such as the correspondence indicators from the profile, go out as they were
        /// loaded.
        /// </summary>
        private UpdateContactInfoRequest _selectedAccountContactInfo;
        private UserProfileResponse _userProfile;

        private string _addressLineTwo;
        private string _selectedWalletAccountName;
        private bool _applyToAllAccounts;
        /// <summary>
        /// The country in effect. GoToAccountCountryAsync updates it, and the region picker
        /// receives it.
        /// </summary>
        private string _selectedCountryCode;

        /// <summary>
        /// Contains the values for the Geo Region `Picker` - it shows either the State or Province 
        /// depending on the selected Country.
        /// </summary>
        private string _geoRegionText;

        /// <summary>
        /// States or provinces for the region picker, set by SelectRegionsFromCountry.
        /// </summary>
        private List<string> _geoRegionList;
        private List<string> _countryList;

        #endregion

        #region Properties

        /// <summary>
        /// The field objects below exist only after PopulateFields. AddValidations and
        /// UpdateContactInfoAsync depend on them being created.
        /// </summary>
        private StringInputValidatableObject _addressLineOneField;
        private StringInputValidatableObject _cityField;
        private StringInputValidatableObject _geoRegionField;
        private StringInputValidatableObject _countryField;
        private StringInputValidatableObject _zipField;
        private PhoneNumberValidatableObject _homePhoneField;
        private PhoneNumberValidatableObject _workPhoneField;
        private PhoneNumberValidatableObject _cellPhoneField;

        #endregion

        #region Lifecycle Methods

        /// <summary>
        /// Runs before Initialize, so _countryList is already set when PopulateFields indexes it.
        /// </summary>
        public sealed override void Prepare(Account account)
        {
            _selectedAccountData = account;
            _selectedAccountContactInfo = new UpdateContactInfoRequest();
            _selectedWalletAccountName = $"{_selectedAccountData.AccountType.ToTitleCase()} {_selectedAccountData.AccountVersion} {_selectedAccountData.AccountNumber}";
            _countryList = Constants.RegionConstants.USCountries;
        }

        /// <summary>
        /// Loads the profile, then fills the fields from the account and gives them their rules.
        /// </summary>
        public sealed override async System.Threading.Tasks.Task Initialize()
        {
            // The profile must be loaded first: PopulateFields reads its correspondence
            // indicators, and IsMultiAccountUser reads it.
            _userProfile = await _accountMediator.GetProfileAsync();
            PopulateFields();
            // Must follow PopulateFields, which creates the field objects the rules are added to.
            AddValidations();
        }
        #endregion

        #region Private Methods

        private void PopulateFields()
        {
            // The account must carry ContactInfo. Each value is copied so the request starts as
            // the account's current contact info.
            _selectedAccountContactInfo.Address = _selectedAccountData.ContactInfo.Address;
            _selectedAccountContactInfo.AddressLine2 = _selectedAccountData.ContactInfo.AddressLine2;
            _selectedAccountContactInfo.City = _selectedAccountData.ContactInfo.City;
            _selectedAccountContactInfo.State = _selectedAccountData.ContactInfo.State;
            _selectedAccountContactInfo.Country = _selectedAccountData.ContactInfo.Country;
            _selectedAccountContactInfo.Zip = _selectedAccountData.ContactInfo.Zip;
            _selectedAccountContactInfo.HomePhone = _selectedAccountData.ContactInfo.HomePhone;
            _selectedAccountContactInfo.WorkPhone = _selectedAccountData.ContactInfo.WorkPhone;
            _selectedAccountContactInfo.OtherPhone = _selectedAccountData.ContactInfo.OtherPhone;
            // These two indicators come from the profile, not from the account.
            _selectedAccountContactInfo.AddressCorrespondenceIndicator = _userProfile.CorrespondenceAddressIndicator;
            _selectedAccountContactInfo.PhoneCorrespondenceIndicator = _userProfile.CorrespondencePhoneIndicator;

            AddressLineTwo = _selectedAccountContactInfo.AddressLine2;
            // The account gives no country; its address is then in the first country listed.
            SelectedCountryCode = _selectedAccountContactInfo.Country ?? _countryList[0];
            GeoRegionText = _selectedAccountData.ContactInfo.State;
            SelectedWalletAccountName = $"{_selectedAccountData.AccountType.ToTitleCase()}{" "}{_selectedAccountData.AccountNumber}";

            // Assigning the property notifies the view. The handlers make the field validate when
            // it loses focus and, after a save attempt, on each change.
            AddressLineOneField = new StringInputValidatableObject();
            _addressLineOneField.OnFocusedChanged += HandleFocusChanged;
            _addressLineOneField.OnChange += HandleValueChanged;
            _addressLineOneField.InitValue(_selectedAccountContactInfo.Address ?? "");

            CityField = new StringInputValidatableObject();
            _cityField.OnFocusedChanged += HandleFocusChanged;
            _cityField.OnChange += HandleValueChanged;
            _cityField.InitValue(_selectedAccountContactInfo.City ?? "");

            GeoRegionField = new StringInputValidatableObject();
            // The regions listed are the country's; for a US or Canadian country name,
            // SetGeoRegionText replaces the region text with the picker's label.
            SelectRegionsFromCountry(_selectedCountryCode);
            _geoRegionField.OnFocusedChanged += HandleFocusChanged;
            // Has no change handler and no required rule; its value can be set from the region
            // picker.
            _geoRegionField.InitValue(_selectedAccountContactInfo.State ?? "");

            CountryField = new StringInputValidatableObject();
            _countryField.OnFocusedChanged += HandleFocusChanged;
            // Shows the country in effect and is then disabled.
            _countryField.InitValue(_selectedCountryCode);
            _countryField.SetDisabled();
            _countryField.OnFocusedChanged += HandleFocusChanged;

            ZipField = new StringInputValidatableObject();
            _zipField.OnFocusedChanged += HandleFocusChanged;
            _zipField.OnChange += HandleValueChanged;
            _zipField.InitValue(_selectedAccountContactInfo.Zip ?? "");

            HomePhoneField = new PhoneNumberValidatableObject();
            // A stored number is shown with the phone mask applied; an empty or null number stays
            // empty rather than being masked.
            _homePhoneField.InitValue(string.IsNullOrEmpty(_selectedAccountContactInfo.HomePhone) ? "" : _selectedAccountContactInfo.HomePhone.ApplyPhoneNumberMask());
            // IsShowingErrorHighlights is still false here, because only a save attempt sets it.
            _homePhoneField.InitShouldValidate(IsShowingErrorHighlights);
            _homePhoneField.ToggleHasError();
            _homePhoneField.OnFocusedChanged += HandleFocusChanged;
            _homePhoneField.OnChange += HandleValueChanged;

            WorkPhoneField = new PhoneNumberValidatableObject();
            _workPhoneField.InitValue(string.IsNullOrEmpty(_selectedAccountContactInfo.WorkPhone) ? "" : _selectedAccountContactInfo.WorkPhone.ApplyPhoneNumberMask());
            _workPhoneField.InitShouldValidate(IsShowingErrorHighlights);
            _workPhoneField.ToggleHasError();
            _workPhoneField.OnFocusedChanged += HandleFocusChanged;
            _workPhoneField.OnChange += HandleValueChanged;

            CellPhoneField = new PhoneNumberValidatableObject();
            _cellPhoneField.InitValue(string.IsNullOrEmpty(_selectedAccountContactInfo.OtherPhone) ? "" : _selectedAccountContactInfo.OtherPhone.ApplyPhoneNumberMask());

            // Only single-account users have this setting applied to the cell phone field.
            if (!IsMultiAccountUser)
            {
                _cellPhoneField.InitShouldValidate(IsShowingErrorHighlights);
            }

            _cellPhoneField.ToggleHasError();
            _cellPhoneField.OnFocusedChanged += HandleFocusChanged;
            _cellPhoneField.OnChange += HandleValueChanged;

            IsBusy = false;
        }

        /// <summary>
        /// Once the required fields and the phones pass, sends the edited address and phones for the
        /// account; once the server takes them, tells the user and goes back.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateContactInfoAsync()
        {
            // Set first so that, from this point on, every edit validates its field again through
            // HandleValueChanged.
            IsShowingErrorHighlights = true;
            // The single & runs every Validate call, unlike &&, so each invalid field shows its
            // error at once instead of only the first one. Any failure stops the save.
            if (!(_addressLineOneField.Validate() & _cityField.Validate() & _zipField.Validate()
                & _homePhoneField.Validate() & _workPhoneField.Validate() & _cellPhoneField.Validate()))
                return;

            // Tells the server which account and product the values apply to. AddressLineTwo comes
            // from its plain property because it has no field object.
            _selectedAccountContactInfo.AccountNumber = _selectedAccountData.AccountNumberString;
            _selectedAccountContactInfo.ProductType = _selectedAccountData.ProductType;
            _selectedAccountContactInfo.Address = _addressLineOneField.Value;
            _selectedAccountContactInfo.AddressLine2 = AddressLineTwo;
            _selectedAccountContactInfo.City = _cityField.Value;
            _selectedAccountContactInfo.State = _geoRegionField.Value;
            _selectedAccountContactInfo.Zip = _zipField.Value;
            _selectedAccountContactInfo.HomePhone = _homePhoneField.Value;
            _selectedAccountContactInfo.WorkPhone = _workPhoneField.Value;
            _selectedAccountContactInfo.OtherPhone = _cellPhoneField.Value;

            // A false result returns early, so the screen stays open with the user's edits.
            if (!await TryExecutePendingRequestAsync(() => _accountMediator.UpdateAccountContactInfoAsync(_selectedAccountContactInfo)))
                return;
            ShowAccountUpdatesMessage();
            // Closes with true so the caller can tell the contact info was saved.
            await NavigationService.Close(this, true);
        }

        /// <summary>
        /// Opens the country screen; the country picked there gets its regions listed.
        /// </summary>
        private async System.Threading.Tasks.Task GoToAccountCountryAsync()
        {
            // Opens on the country in effect. A null result means no country was picked, and
            // nothing changes.
            var country = await NavigationService.Navigate<ContactInfoCountryViewModel, string, string>(_selectedCountryCode);
            if (country == null)
                return;
            SelectedCountryCode = country;
            _countryField.Value = country;
            // Runs through the command so the region list and its label follow the new country.
            OnSelectCountryCommand.Execute(country);
        }

        /// <summary>
        /// Opens the region screen on the country's regions; the region picked there is the address's.
        /// </summary>
        private async System.Threading.Tasks.Task GoToAccountGeoRegionAsync()
        {
            // The picker gets the current region and the country whose regions it lists. A null
            // result leaves the region as it was.
            var region = await NavigationService.Navigate<ContactInfoGeoRegionViewModel, RegionAndCountry, string>(new RegionAndCountry(_geoRegionField.Value, _selectedCountryCode));
            if (region != null)
                _geoRegionField.Value = region;
        }

        private void ShowAccountUpdatesMessage()
        {
            // Single-account users get no applies-to text, so that slot in the template is empty.
            string applyToAllText = string.Empty;

            if (IsMultiAccountUser)
            {
                applyToAllText = _applyToAllAccounts ? Strings.Accounts_Update_Success_Applies_To_All : Strings.Accounts_Update_Success_Applies_To_One;
            }

            // The template receives the user's first name and then the applies-to text.
            string message = string.Format(Strings.Accounts_Update_Success_Template, _userProfile.FirstName, applyToAllText);

            _notification = new NotificationItem { Title = message };
            // This screen closes at once, so the profile it goes back to shows the message.
            SendMessage(new Messages.KeyedMessage(this, MessengerConstants.ShowNotification.FormatInvariant(nameof(ProfileTabViewModel)), new Messages.NotificationItemMessage { NotificationItem = _notification }));
        }
        #endregion

        #region Events

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackState(Enums.AnalyticsState.UpdateContactInformation);
        }

        #endregion

        #region Overrrides

        protected sealed override string TitleLocalizationResource => nameof(Strings.Manage_Account_Update_Contact_Info_Title_Label);

        #endregion

        #region Private Methods

        /// <summary>
        /// Only address line one, city and zip get a required rule; this class gives the other
        /// fields no rules.
        /// </summary>
        private void AddValidations()
        {
            _addressLineOneField.Validations.Add(new IsRequiredRule { ValidationMessage = Strings.Manage_Account_Update_Contact_Info_Address_Line_One_Error_Label });
            _cityField.Validations.Add(new IsRequiredRule { ValidationMessage = Strings.Manage_Account_Update_Contact_Info_City_Error_Label });
            _zipField.Validations.Add(new IsRequiredRule { ValidationMessage = Strings.Manage_Account_Update_Contact_Info_Zip_Code_Error_Label });
        }

        #endregion

        #region Properties

        /// <summary>
        /// False until Initialize has loaded the profile.
        /// </summary>
        public bool IsMultiAccountUser => _userProfile?.IsMultiAccountUser ?? false;

        public string AddressLineTwo
        {
            get => _addressLineTwo;
            set => SetProperty(ref _addressLineTwo, value);
        }

        public string SelectedWalletAccountName
        {
            set => SetProperty(ref _selectedWalletAccountName, value);
        }

        public bool ApplyToAllAccounts
        {
            get => _applyToAllAccounts;
            set { SetProperty(ref _applyToAllAccounts, value); }
        }

        public string SelectedCountryCode
        {
            set { SetProperty(ref _selectedCountryCode, value); }
        }

        public string GeoRegionText
        {
            set { SetProperty(ref _geoRegionText, value); }
        }

        public List<string> GeoRegionList
        {
            get => _geoRegionList;
            set { SetProperty(ref _geoRegionList, value); }
        }

        public List<string> CountryList
        {
            get => _countryList;
            set { SetProperty(ref _countryList, value); }
        }

        public StringInputValidatableObject AddressLineOneField
        {
            get => _addressLineOneField;
            set { SetProperty(ref _addressLineOneField, value); }
        }

        public StringInputValidatableObject CityField
        {
            get => _cityField;
            set { SetProperty(ref _cityField, value); }
        }

        public StringInputValidatableObject GeoRegionField
        {
            get => _geoRegionField;
            set { SetProperty(ref _geoRegionField, value); }
        }

        public StringInputValidatableObject CountryField
        {
            get => _countryField;
            set { SetProperty(ref _countryField, value); }
        }

        public StringInputValidatableObject ZipField
        {
            get => _zipField;
            set { SetProperty(ref _zipField, value); }
        }

        public PhoneNumberValidatableObject HomePhoneField
        {
            get => _homePhoneField;
            set { SetProperty(ref _homePhoneField, value); }
        }

        public PhoneNumberValidatableObject WorkPhoneField
        {
            get => _workPhoneField;
            set { SetProperty(ref _workPhoneField, value); }
        }

        public PhoneNumberValidatableObject CellPhoneField
        {
            get => _cellPhoneField;
            set { SetProperty(ref _cellPhoneField, value); }
        }

        public IMvxAsyncCommand UpdateContactInfoCommand { get; }

        public string UpdateAccountText => Constants.TextConstants.ButtonText_UpdateAccount;

        public IMvxAsyncCommand GoToAccountCountryCommand { get; }

        public IMvxAsyncCommand GoToAccountGeoRegionCommand { get; }

        public IMvxCommand<bool> OnApplyToAllAccountsCommand { get; }

        public IMvxCommand<string> OnSelectCountryCommand { get; }

        private void OnApplyToAllAccounts(bool selected)
        {
            ApplyToAllAccounts = selected;
        }

        /// <summary>
        /// Whether the fields show their errors; they do once the user has tried to save.
        /// </summary>
        private bool IsShowingErrorHighlights { get; set; }

        /// <summary>
        /// A field that loses focus shows whether it is valid.
        /// </summary>
        private void HandleFocusChanged(object sender, bool isFocused)
        {
            // Runs on losing focus whatever IsShowingErrorHighlights is, so a field can show its
            // error before any save attempt.
            if (!isFocused && sender is StringInputValidatableObject field)
            {
                field.Validate();
            }
        }

        /// <summary>
        /// A field being changed drops the error it showed.
        /// </summary>
        private void HandleValueChanged(object sender, string value)
        {
            // Before the first save attempt, edits are not validated. After it, each change
            // validates the field again, which shows or clears its error.
            if (sender is StringInputValidatableObject field && IsShowingErrorHighlights)
            {
                field.Validate();
            }
        }

        /// <summary>
        /// Compares against the first and second USCountries entries; any other country leaves
        /// GeoRegionText unchanged.
        /// </summary>
        private void SetGeoRegionText(string country)
        {
            if (country == Constants.RegionConstants.USCountries[0])
            {
                GeoRegionText = Strings.CreateAccount_Manage_Account_US_STATE_ZERO;
            }

            if (country == Constants.RegionConstants.USCountries[1])
            {
                GeoRegionText = Strings.CreateAccount_Manage_Account_CA_GeoRegion_Label;
            }
        }

        /// <summary>
        /// A null country changes nothing. The first USCountries entry lists USStates, and every
        /// other country, including one not in the list, lists CanadianProvinces.
        /// </summary>
        private void SelectRegionsFromCountry(string selectedCountry)
        {
            if (selectedCountry == null)
            {
                return;
            }

            SetGeoRegionText(selectedCountry);
            GeoRegionList = selectedCountry == Constants.RegionConstants.USCountries[0]
                ? Constants.RegionConstants.USStates
                : Constants.RegionConstants.CanadianProvinces;
        }

        #endregion
    }
}
