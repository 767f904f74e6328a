/*
 * Builds a fixed list of six link rows in the constructor and exposes it through Items for the
 * view to show. A tap on a row runs OpenBrowserCommand with that row's LinkCellItem, and
 * OpenBrowser passes its Url to the device helper. The only state is the injected helper and the
 * list. The screen uses the settings page title, and its analytics event sends a fixed value.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Lists privacy and security links and opens the tapped one through the device helper.
    /// </summary>
    public sealed class PrivacySecurityViewModel : BaseViewModel
    {
        private readonly IDeviceHelper _deviceHelper;

        private List<LinkCellItem> _items;

        /// <summary>
        /// The setter raises no property change itself, so a view sees the list that is in place
        /// when it binds.
        /// </summary>
        public List<LinkCellItem> Items
        {
            get => _items;
            set => _items = value;
        }

        public IMvxCommand<LinkCellItem> OpenBrowserCommand { get; private set; }

        /// <summary>
        /// Uses the settings page title resource rather than one of its own.
        /// </summary>
        protected override sealed string TitleLocalizationResource => "SettingsPageTitle";

        public PrivacySecurityViewModel(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
            // Each tap passes its own LinkCellItem to OpenBrowser.
            OpenBrowserCommand = new MvxCommand<LinkCellItem>(OpenBrowser);
            // One row for each of the privacy and security pages.
            Items = new List<LinkCellItem>
            {
                new LinkCellItem { Title = TextConstants.PageTitles_TermsAndConditions, Url = Urls.TermsAndConditionsUrl, ElementID = ElementIDs.PrivacySecurityTermsAndConditionsLink },
                new LinkCellItem { Title = TextConstants.PageTitles_OnlinePrivacyPolicy, Url = Urls.OnlinePrivacyPolicyUrl, ElementID = ElementIDs.PrivacySecurityOnlinePrivacyLink },
                new LinkCellItem { Title = TextConstants.PageTitles_USPrivacyPolicy, Url = Urls.USPrivacyPolicyUrl, ElementID = ElementIDs.PrivacySecurityUSPrivacyLink },
                new LinkCellItem { Title = TextConstants.PageTitles_Security, Url = Urls.SecurityUrl, ElementID = ElementIDs.PrivacySecuritySecurityLink },
                new LinkCellItem { Title = TextConstants.PageTitles_CaliforniaPrivacyRights, Url = Urls.CaliforniaPrivacyRightsUrl, ElementID = ElementIDs.PrivacySecurityCaliforniaPrivacyRightsLink },
                new LinkCellItem { Title = TextConstants.PageTitles_CaliforniaPrivacyPolicy, Url = Urls.CaliforniaPrivacyPolicyUrl, ElementID = ElementIDs.PrivacySecurityCaliforniaPrivacyPolicyLink }
            };
        }

        public override sealed void SendAnalytics()
        {
            // The event's second value is the fixed text "false" for this screen.
            AnalyticsService.TrackEvent(GetType().Name, "false");
        }

        /// <summary>
        /// Opens whatever link the tapped item carries, with no checks here.
        /// </summary>
        private void OpenBrowser(LinkCellItem parameter)
        {
            // Only the item's Url is used here, and its Title and ElementID are not read.
            _deviceHelper.OpenUrl(parameter.Url);
        }
    }
}
