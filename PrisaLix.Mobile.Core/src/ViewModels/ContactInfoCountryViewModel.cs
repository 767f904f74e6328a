using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Country picker; takes the current code as input and returns the chosen code as its result.
    /// </summary>
    public sealed class ContactInfoCountryViewModel : BaseViewModel<string, string>
    {
        private string _selectedCountryCode;
        /// <summary>
        /// Set in Prepare, before the view binds it; setting it raises no change notification to the
        /// view.
        /// </summary>
        public List<ChoiceItemViewData> CountryChoices { get; private set; }

        public string SelectedCountryCode
        {
            get => _selectedCountryCode;
            set => _selectedCountryCode = value;
        }

        /// <summary>
        /// Receives the selected country code from the view.
        /// </summary>
        public IMvxAsyncCommand<string> CountrySelectedCommand { get; private set; }

        protected override string TitleLocalizationResource => nameof(Constants.TextConstants.PageTitles_UpdateContactCountry);

        public ContactInfoCountryViewModel()
        {
            // The chosen country code is handed back to the contact information screen.
            CountrySelectedCommand = new MvxAsyncCommand<string>(countryCode => NavigationService.Close(this, countryCode));
        }

        /// <summary>
        /// Lists the countries, the current one selected.
        /// </summary>
        public override void Prepare(string parameter)
        {
            SelectedCountryCode = parameter;
            CountryChoices = Constants.RegionConstants.USCountries.Select(country => new ChoiceItemViewData(country, country, country == parameter)).ToList();
        }
    }
}
