/*
 * Lists the document center forms fetched from the content mediator as title-and-URL link cells.
 * Initialize fills Forms, and the selection command opens the chosen form's URL in the external
 * browser and records analytics events. An event naming the selected title is recorded on every
 * tap, and a second event with the URL is added only when a URL is present.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class DocumentCenterViewModel : BaseViewModel
    {
        public IMvxCommand<object> ShowFormCommand { get; private set; }
        private readonly IDeviceHelper _deviceHelper;
        private readonly IContentMediator _contentMediator;

        public DocumentCenterViewModel(IDeviceHelper deviceHelper, IContentMediator contentMediator)
        {
            _deviceHelper = deviceHelper;
            _contentMediator = contentMediator;
            ShowFormCommand = new MvxCommand<object>(ShowFormCommandHandler);
        }

        private List<LinkCellItem> _forms;

        public List<LinkCellItem> Forms
        {
            get => _forms;
            // Raising the change lets the bound list refresh once Initialize assigns the converted
            // forms.
            set => SetValue(ref _forms, value, true);
        }

        /// <summary>
        /// Loads the forms the screen lists.
        /// </summary>
        public override async System.Threading.Tasks.Task Initialize()
        {
            var forms = await _contentMediator.GetDocumentCenterFormsAsync();
            // A null result from the mediator leaves Forms null, not an empty list.
            Forms = forms?.ConvertAll(form => new LinkCellItem { Title = form.FormTitle, Url = form.FormUrl });
        }

        protected override string TitleLocalizationResource => nameof(LocalizationResources.DocumentCenter_PageTitle);

        public override void SendAnalytics()
        {
            Track(AnalyticsGroups.DocumentCenter, MethodBase.GetCurrentMethod().DeclaringType.Name);

            Analytics.TrackEvent(AnalyticsGroups.DocumentCenter,
                                 new System.Collections.Generic.Dictionary<string, string> { { AnalyticsProperties.View, AnalyticsProperties.DocumentCenter } });
        }

        public void ShowFormCommandHandler(object selectedCell)
        {
            // A direct cast: any parameter that is not a LinkCellItem throws InvalidCastException,
            // and a null parameter fails on the Url read below.
            var selectedItem = (LinkCellItem)selectedCell;

            // With a null or empty URL, neither the browser nor the URL event runs, but the title
            // event below is still sent.
            if (!string.IsNullOrEmpty(selectedItem.Url))
            {
                OpenUrlInBrowser(selectedItem.Url);

                Analytics.TrackEvent(AnalyticsGroups.DocumentCenter,
                      new System.Collections.Generic.Dictionary<string, string> { { AnalyticsProperties.View_Form, $"{AnalyticsProperties.Scheme} {selectedItem.Url}" } });
            }

            Analytics.TrackEvent(AnalyticsGroups.DocumentCenter,
                                    new System.Collections.Generic.Dictionary<string, string> { { AnalyticsProperties.View_Form, $"{AnalyticsProperties.ListItem} {selectedItem.Title}" } });
        }

        private void OpenUrlInBrowser(string url)
        {
            // The URL must be absolute, or the Uri constructor throws before the browser opens.
            var uri = new Uri(url, UriKind.Absolute);

            // The returned task is not awaited, so failures while launching the browser are not
            // observed here.
            Browser.OpenAsync(uri.AbsoluteUri, BrowserLaunchMode.External);
        }
    }
}
