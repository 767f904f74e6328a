using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The banner and maintenance messages last received; DataWasChanged tells when they change.
    /// </summary>
    public sealed class BannerMessagesCache
    {
        private List<BannerMessagesResponse> _maintenanceMessages;

        public event EventHandler<BannerMessagesResponse> DataWasChanged;

        public List<BannerMessagesResponse> MaintenanceMessages
        {
            get => _maintenanceMessages;
            set
            {
                _maintenanceMessages = value;
                DataWasChanged?.Invoke(this, null);
            }
        }
    }
}
