/*
 * Describes one on-screen notice for MvvmCross binding: title, sub text, optional action and
 * dismiss buttons with their commands, and element ids for views. Most setters go through
 * SetProperty so bound views refresh on change, while SubText, HasAction, HasDismiss and the
 * element ids are computed from fields on each read. Callers build it field by field, through the
 * text-filling callback, or through the full constructor that also fixes MessageType.
 */
using PrisaLix.Mobile.Api.Enums;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Enums.Messages;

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

        public NotificationItem()
        {
        }

        /// <summary>
        /// A notice whose texts the caller fills in.
        /// </summary>
        public NotificationItem(System.Action<NotificationItem> setTexts)
        {
            // The callback gets this instance while still inside the constructor, so any
            // object-initializer values the caller adds land afterwards and override it; a null
            // callback throws a NullReferenceException.
            setTexts(this);
        }

        /// <summary>
        /// Alias for StaticSubText, so changes notify under the StaticSubText name.
        /// </summary>
        public string Message { get => StaticSubText; set => StaticSubText = value; }

        public IMvxAsyncCommand CloseCommand { get => DismissCommand; set => DismissCommand = value; }

        public NotificationItem(NotificationType notificationType, string title, string staticSubText, string buttonText, string dismissButtonText, MessageType messageType)
        {
            // Writes fields directly, so no change notices fire during construction; MessageType
            // can only be set here, and the other constructors leave it at its default.
            _notificationType = notificationType;
            _title = title;
            _staticSubText = staticSubText;
            _buttonText = buttonText;
            _dismissButtonText = dismissButtonText;
            MessageType = messageType;
        }

        public MessageType MessageType { get; }

        public string Id  { get => _id; set => _id = value; }

        /// <summary>
        /// Strips spaces from Id and adds a prefix, e.g. Id "Past Due" gives
        /// "balanceDueNotificationPastDue"; a null Id gives null. Id itself raises no change
        /// notice.
        /// </summary>
        public string ElementID => _id == null ? null : $"balanceDueNotification{_id.Replace(" ", "")}";

        public string ButtonElementID => _id == null ? null : $"balanceDueNotificationButton{_id.Replace(" ", "")}";

        public bool Sticky { get => _sticky; set => SetProperty(ref _sticky, value); }

        public bool UsesDynamicText { get => _usesDynamicText; set => SetProperty(ref _usesDynamicText, value); }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public string StaticSubText { get => _staticSubText; set => SetProperty(ref _staticSubText, value); }

        public string DynamicSubText { get => _dynamicSubText; set => SetProperty(ref _dynamicSubText, value); }

        /// <summary>
        /// Picks the dynamic text only when UsesDynamicText is true, otherwise the static text; it
        /// is recomputed on each read and raises no notice of its own.
        /// </summary>
        public string SubText => _usesDynamicText ? _dynamicSubText : _staticSubText;

        public NotificationType NotificationType { get => _notificationType; set => SetProperty(ref _notificationType, value); }

        public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }

        public string DismissButtonText { get => _dismissButtonText; set => SetProperty(ref _dismissButtonText, value); }

        public string NotificationIconId { get => _notificationIconId; set => SetProperty(ref _notificationIconId, value); }

        public string NotificationTitleId { get => _notificationTitleId; set => SetProperty(ref _notificationTitleId, value); }

        public string NotificationSubtextId { get => _notificationSubtextId; set => SetProperty(ref _notificationSubtextId, value); }

        public string NotificationLinkId { get => _notificationLink; set => SetProperty(ref _notificationLink, value); }

        /// <summary>
        /// True only for non-empty button text; HasDismiss applies the same rule to the dismiss
        /// text.
        /// </summary>
        public bool HasAction => !string.IsNullOrEmpty(_buttonText);

        public bool HasDismiss => !string.IsNullOrEmpty(_dismissButtonText);

        public IMvxAsyncCommand ActionCommand { set; get; }

        public IMvxAsyncCommand DismissCommand { set; get; }

        public string AccessibilityLabel { set; get; }

        public string AccessibilityMessage { set; get; }

        public bool ShowCloseButton { set; get; }

        public bool AppearsOnPageLoad { set; get; }

        public bool AutoHide { set; get; }
    }
}
