// Stand-in for Acr.UserDialogs (not served here): the members the app calls on
// IUserDialogs / UserDialogs.Instance. Every dialog goes through Display(), the one place that
// shows it; until the device's alerts are wired in there, a dialog is only kept (Last*) and a
// confirm with no one to answer it answers false.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        void Toast(string title, TimeSpan? dismissTimer = null);
        void Toast(ToastConfig config);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
    }

    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "OK";
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "OK";
        public string CancelText { get; set; } = "Cancel";
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();
    }

    public class UserDialogsImpl : IUserDialogs
    {
        public AlertConfig LastAlert { get; private set; }
        public ConfirmConfig LastConfirm { get; private set; }
        public ToastConfig LastToast { get; private set; }
        public string[] LastActionSheetButtons { get; private set; }
        public string LoadingTitle { get; private set; }
        public bool IsLoading { get; private set; }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            return AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? "OK" }, cancelToken);
        }

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null)
        {
            LastAlert = config;
            return Display(config.Title, config.Message, null, config.OkText);
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            return ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText ?? "OK", CancelText = cancelText ?? "Cancel" }, cancelToken);
        }

        public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            LastConfirm = config;
            return Display(config.Title, config.Message, config.CancelText, config.OkText);
        }

        /// <summary>
        /// Offers the buttons; answers the text of the one chosen, or the cancel text.
        /// </summary>
        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            LastActionSheetButtons = buttons;
            return DisplayActionSheet(title, cancel, destructive, buttons);
        }

        public void Toast(string title, TimeSpan? dismissTimer = null)
        {
            var config = new ToastConfig(title);
            if (dismissTimer.HasValue)
            {
                config.Duration = dismissTimer.Value;
            }
            Toast(config);
        }

        public void Toast(ToastConfig config)
        {
            LastToast = config;
            Display(null, config.Message, null, null);
        }

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            LoadingTitle = title;
            IsLoading = true;
        }

        public void HideLoading()
        {
            IsLoading = false;
        }

        /// <summary>
        /// Shows a dialog; answers true when its OK action is chosen. With no device to show it on,
        /// nothing is chosen: an alert or toast completes, a confirm answers false.
        /// </summary>
        protected virtual Task<bool> Display(string title, string message, string cancelText, string okText)
        {
            return Task.FromResult(cancelText == null);
        }

        /// <summary>
        /// Shows a list of choices; with no device to show it on, nothing is chosen and the answer
        /// is the cancel text.
        /// </summary>
        protected virtual Task<string> DisplayActionSheet(string title, string cancel, string destructive, string[] buttons)
        {
            return Task.FromResult(cancel);
        }
    }
}
