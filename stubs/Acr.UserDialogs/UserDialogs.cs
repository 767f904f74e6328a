// Stand-in for Acr.UserDialogs (not served here): the members the app calls on
// IUserDialogs / UserDialogs.Instance. A dialog is a UIAlertController of the iOS stand-in,
// presented on the top view controller, one action a button; its task ends with the action the
// device touches. A toast is a label on the key window for its duration, loading a spinner with
// its title. With no running app to show them on, an alert or toast completes at once and a
// confirm answers false. The last of each is kept (Last*).
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UIKit;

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
            OnScreen(window =>
            {
                var label = new UILabel { Text = config.Message };
                window.AddSubview(label);
                Foundation.NSTimer.CreateScheduledTimer(config.Duration, timer => label.RemoveFromSuperview());
            });
        }

        UIView _loading;

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            LoadingTitle = title;
            IsLoading = true;
            OnScreen(window =>
            {
                _loading?.RemoveFromSuperview();
                _loading = new UIView();
                var spinner = new UIActivityIndicatorView();
                spinner.StartAnimating();
                _loading.AddSubview(spinner);
                _loading.AddSubview(new UILabel { Text = title });
                window.AddSubview(_loading);
            });
        }

        public void HideLoading()
        {
            IsLoading = false;
            OnScreen(window =>
            {
                _loading?.RemoveFromSuperview();
                _loading = null;
            });
        }

        /// <summary>
        /// Shows a dialog; answers true when its OK action is chosen. With no device to show it on,
        /// nothing is chosen: an alert completes, a confirm answers false.
        /// </summary>
        protected virtual async Task<bool> Display(string title, string message, string cancelText, string okText)
        {
            var actions = cancelText == null
                ? new[] { (okText, UIAlertActionStyle.Default) }
                : new[] { (cancelText, UIAlertActionStyle.Cancel), (okText, UIAlertActionStyle.Default) };
            var chosen = await Present(title, message, UIAlertControllerStyle.Alert, actions);
            return chosen == null ? cancelText == null : chosen.Style != UIAlertActionStyle.Cancel;
        }

        /// <summary>
        /// Shows a list of choices; answers the text of the one chosen. With no device to show it
        /// on, nothing is chosen and the answer is the cancel text.
        /// </summary>
        protected virtual async Task<string> DisplayActionSheet(string title, string cancel, string destructive, string[] buttons)
        {
            var actions = (buttons ?? new string[0]).Select(b => (b, UIAlertActionStyle.Default)).ToList();
            if (destructive != null)
            {
                actions.Add((destructive, UIAlertActionStyle.Destructive));
            }
            if (cancel != null)
            {
                actions.Add((cancel, UIAlertActionStyle.Cancel));
            }
            var chosen = await Present(title, null, UIAlertControllerStyle.ActionSheet, actions.ToArray());
            return chosen == null ? cancel : chosen.Title;
        }

        /// <summary>
        /// Presents an alert on the top view controller; answers the action touched, or null at
        /// once when no app is running to show it.
        /// </summary>
        static Task<UIAlertAction> Present(string title, string message, UIAlertControllerStyle style, (string Title, UIAlertActionStyle Style)[] actions)
        {
            var chosen = new TaskCompletionSource<UIAlertAction>(TaskCreationOptions.RunContinuationsAsynchronously);
            if (!OnScreen(window =>
            {
                var alert = UIAlertController.Create(title, message, style);
                foreach (var action in actions)
                {
                    alert.AddAction(UIAlertAction.Create(action.Title, action.Style, a => chosen.TrySetResult(a)));
                }
                var top = window.RootViewController;
                while (top.PresentedViewController != null)
                {
                    top = top.PresentedViewController;
                }
                top.PresentViewController(alert, true, null);
            }))
            {
                chosen.TrySetResult(null);
            }
            return chosen.Task;
        }

        /// <summary>
        /// Runs the work on the main thread with the key window of the running app; false when no
        /// app is running (none started, or it has gone to the background).
        /// </summary>
        static bool OnScreen(Action<UIWindow> work)
        {
            var app = UIApplication.SharedApplication;
            var window = app?.KeyWindow;
            if (window?.RootViewController == null || app.ApplicationState == UIApplicationState.Background)
            {
                return false;
            }
            app.BeginInvokeOnMainThread(() => work(window));
            return true;
        }
    }
}
