using System.Collections.Generic;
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

        public List<LinkCellItem> Items
        {
            set => _items = value;
        }

        public IMvxCommand<LinkCellItem> OpenBrowserCommand { get; private set; }

        protected override sealed string TitleLocalizationResource => "SettingsPageTitle";

        public PrivacySecurityViewModel(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
            OpenBrowserCommand = new MvxCommand<LinkCellItem>(OpenBrowser);
        }

        public override sealed void SendAnalytics()
        {
            AnalyticsService.TrackEvent(GetType().Name, "false");
        }

        /// <summary>
        /// Opens whatever link the tapped item carries, with no checks here.
        /// </summary>
        private void OpenBrowser(LinkCellItem parameter)
        {
            _deviceHelper.OpenUrl(parameter.Url);
        }
    }
}
