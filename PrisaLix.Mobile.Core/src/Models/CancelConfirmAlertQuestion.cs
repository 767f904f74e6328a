using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Interaction Dialog Question with a cancel and confirm option.
    /// </summary>
    public sealed class CancelConfirmAlertQuestion : InteractionDialogQuestion
    {
        public CancelConfirmAlertQuestion()
        {
        }

        /// <summary>
        /// A question whose confirm option carries confirmText; callback gets the answer.
        /// </summary>
        public CancelConfirmAlertQuestion(string question, string message, string confirmText, Action<DialogOptionResult> callback)
        {
            Question = question;
            Message = message;
            ConfirmOption = new InteractionDialogAnswer { Text = confirmText, OptionResult = DialogOptionResult.CONFIRM };
            Callback = callback;
        }

        #region Properties

        /// <summary>
        /// Gets the action function to be performed on respond.
        /// </summary>
        /// <value>
        /// The callback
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

        /// <summary>
        /// Gets the confirm option.
        /// </summary>
        /// <value>
        /// The confirm option.
        /// </value>
        public InteractionDialogAnswer ConfirmOption { get => _confirmOption; set => _confirmOption = value; }

        #endregion

        #region Fields

        /// <summary>
        /// The callback receives either the cancel or the confirm result.
        /// </summary>
        private Action<DialogOptionResult> _callback;
        private string _question;
        private string _message;
        private InteractionDialogAnswer _cancelOption;
        /// <summary>
        /// The confirm option is the second answer beside cancel.
        /// </summary>
        private InteractionDialogAnswer _confirmOption;

        #endregion

        /// <summary>
        /// What the user answered: true when the cancel was confirmed.
        /// </summary>
        public bool Answer { get; set; }

        /// <summary>
        /// The dialog's title: the question's first line.
        /// </summary>
        public string Title => Question;

        /// <summary>
        /// The options the dialog offers, cancel first.
        /// </summary>
        public InteractionDialogAnswer[] AlertActions => CancelOption == null
            ? (ConfirmOption == null ? new InteractionDialogAnswer[0] : new[] { ConfirmOption })
            : (ConfirmOption == null ? new[] { CancelOption } : new[] { CancelOption, ConfirmOption });

        /// <summary>
        /// Index in AlertActions of the cancel option, -1 without one.
        /// </summary>
        public int CancelButtonIndex => CancelOption == null ? -1 : 0;

        /// <summary>
        /// Records what the user chose and hands it to the callback.
        /// </summary>
        public void SetAnswer(DialogOptionResult result)
        {
            Answer = result == DialogOptionResult.CONFIRM;
            Callback?.Invoke(result);
        }

        public void Complete(DialogOptionResult result) => SetAnswer(result);
    }
}
