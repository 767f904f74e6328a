using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Region picker for a given country; returns the chosen region as a string.
    /// </summary>
    public sealed class ContactInfoGeoRegionViewModel : BaseViewModel<RegionAndCountry, string>
    {
        private string _selectedGeoRegion;
        private string _geoRegionHeaderText;
        private string _selectedCountry;
        /// <summary>
        /// Set in Prepare, before the view binds them; reassigning them does not notify bindings.
        /// </summary>
        public List<ChoiceItemViewData> RegionChoices { get; private set; }
        public List<string> SelectedRegionType;

        public string SelectedGeoRegion
        {
            get => _selectedGeoRegion;
            set => _selectedGeoRegion = value;
        }

        public string GeoRegionHeaderText
        {
            set => _geoRegionHeaderText = value;
        }
        /// <summary>
        /// Receives the selected region from the view.
        /// </summary>
        public IMvxAsyncCommand<string> RegionSelectedCommand { get; private set; }

        protected override string TitleLocalizationResource => nameof(Constants.TextConstants.PageTitles_UpdateContactState);

        public ContactInfoGeoRegionViewModel()
        {
            // The chosen region is handed back to the contact information screen.
            RegionSelectedCommand = new MvxAsyncCommand<string>(region => NavigationService.Close(this, region));
        }

        /// <summary>
        /// Lists the country's regions (the US states, else the Canadian provinces), the current one
        /// selected.
        /// </summary>
        public override void Prepare(RegionAndCountry parameter)
        {
            _selectedCountry = parameter.Country;
            SelectedGeoRegion = parameter.Region;
            SelectedRegionType = _selectedCountry == Constants.RegionConstants.USCountries[0]
                ? Constants.RegionConstants.USStates
                : Constants.RegionConstants.CanadianProvinces;
            RegionChoices = SelectedRegionType.Select(region => new ChoiceItemViewData(region, region, region == _selectedGeoRegion)).ToList();
        }
    }
}
