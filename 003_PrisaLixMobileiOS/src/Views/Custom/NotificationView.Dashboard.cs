using System.Windows.Input;
using PrisaLix.Mobile.Core.Enums.Messages;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// What the dashboard binds on the bar one by one: the message, its kind, the text alignment
    /// and the command run by the link button.
    /// </summary>
    public sealed partial class NotificationView
    {
        private ICommand _linkClickedCommand;
        private bool _linkButtonRunsCommand;

        public UITextAlignment TextAlignment
        {
            set => NotificationLabel.Label.TextAlignment = value;
        }

        public string Message
        {
            get => NotificationLabel.Label.Text;
            set => NotificationLabel.Label.Text = value;
        }

        public MessageType MessageType { get; set; }

        public ICommand LinkClickedCommand
        {
            get => _linkClickedCommand;
            set
            {
                if (!_linkButtonRunsCommand)
                {
                    _linkButtonRunsCommand = true;
                    LinkButton.TouchUpInside += (sender, e) => _linkClickedCommand?.Execute(null);
                }
                _linkClickedCommand = value;
            }
        }
    }
}
