using System;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A button of an alert and what it does.
    /// </summary>
    public sealed class AlertButton
    {
        public AlertButton(string text, Func<Task> action = null)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; }

        public Func<Task> Action { get; }
    }
}
