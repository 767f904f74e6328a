using PrisaLix.Mobile.Api.Enums;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class NotificationItem : MvxNotifyPropertyChanged
    {
        private string _id;
        private bool _sticky;
        private bool _usesDynamicText;
        private string _title;
        private string _staticSubText;
        private string _dynamicSubText;
        private NotificationType _notificationType;
        private string _buttonText;
        private string _dismissButtonText;
        private string _notificationIconId;
        private string _notificationTitleId;
        private string _notificationSubtextId;
        private string _notificationLink;

        public string Id  { set => _id = value; }

        /// <summary>
        /// Spaces are stripped so the id can act as a view element identifier; an id of "Past Due"
        /// gives "balanceDueNotificationPastDue". A null id yields null.
        /// </summary>
        public string ElementID => _id == null ? null : $"balanceDueNotification{_id.Replace(" ", "")}";

        public string ButtonElementID => _id == null ? null : $"balanceDueNotificationButton{_id.Replace(" ", "")}";

        /// <summary>
        /// The setters raise change notifications, but the derived read-only properties such as
        /// SubText, HasAction and HasDismiss do not, so bound views see them only when reread.
        /// </summary>
        public bool Sticky { set => SetProperty(ref _sticky, value); }

        public bool UsesDynamicText { set => SetProperty(ref _usesDynamicText, value); }

        public string Title { set => SetProperty(ref _title, value); }

        public string StaticSubText { set => SetProperty(ref _staticSubText, value); }

        public string DynamicSubText { set => SetProperty(ref _dynamicSubText, value); }

        /// <summary>
        /// UsesDynamicText chooses which subtext is shown; the other one is kept but ignored.
        /// </summary>
        public string SubText => _usesDynamicText ? _dynamicSubText : _staticSubText;

        public NotificationType NotificationType { set => SetProperty(ref _notificationType, value); }

        public string ButtonText { set => SetProperty(ref _buttonText, value); }

        public string DismissButtonText { set => SetProperty(ref _dismissButtonText, value); }

        public string NotificationIconId { set => SetProperty(ref _notificationIconId, value); }

        public string NotificationTitleId { set => SetProperty(ref _notificationTitleId, value); }

        public string NotificationSubtextId { set => SetProperty(ref _notificationSubtextId, value); }

        /// <summary>
        /// Backs the _notificationLink field despite the Id suffix in the property name.
        /// </summary>
        public string NotificationLinkId { set => SetProperty(ref _notificationLink, value); }

        /// <summary>
        /// The action and dismiss buttons are shown based on their text being non-empty, not on
        /// whether a command is assigned.
        /// </summary>
        public bool HasAction => !string.IsNullOrEmpty(_buttonText);

        public bool HasDismiss => !string.IsNullOrEmpty(_dismissButtonText);

        public IMvxAsyncCommand ActionCommand { set; get; }

        public IMvxAsyncCommand DismissCommand { set; get; }
    }
}
