using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Cancel Alert Question for Dialogs
    /// </summary>
    public sealed class CancelAlertQuestion : InteractionDialogQuestion
    {
        #region Properties

        /// <summary>
        /// Gets the action function to be performed on respond.
        /// </summary>
        /// <value>
        /// The call back.
        /// </value>
        public Action<DialogOptionResult> Callback { get => _callback; set => _callback = value; }

        /// <summary>
        /// Gets the Question Line 1 for the dialog.
        /// </summary>
        /// <value>
        /// The question.
        /// </value>
        public string Question { get => _question; set => _question = value; }

        /// <summary>
        /// Gets the Question Line 2 for the dialog.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get => _message; set => _message = value; }

        /// <summary>
        /// Gets the label for
        /// </summary>
        /// <value>
        /// The cancel option.
        /// </value>
        public InteractionDialogAnswer CancelOption { get => _cancelOption; set => _cancelOption = value; }

        #endregion

        #region Fields

        /// <summary>
        /// The callback receives the result of the option the user chooses.
        /// </summary>
        private Action<DialogOptionResult> _callback;
        private string _question;
        private string _message;
        /// <summary>
        /// This question has a cancel option only; CancelConfirmAlertQuestion adds a confirm
        /// option.
        /// </summary>
        private InteractionDialogAnswer _cancelOption;
        #endregion

        /// <summary>
        /// What the user answered: true when the cancel was confirmed.
        /// </summary>
        public bool Answer { get; set; }
    }
}
