namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Response Option for User Interface Data
    /// </summary>
    public sealed class InteractionDialogAnswer
    {
        #region Properties

        /// <summary>
        /// The answers of a yes/no dialog.
        /// </summary>
        public static readonly InteractionDialogAnswer POSITIVE = new InteractionDialogAnswer { OptionResult = DialogOptionResult.Yes };
        public static readonly InteractionDialogAnswer NEGATIVE = new InteractionDialogAnswer { OptionResult = DialogOptionResult.CANCEL };

        /// <summary>
        /// Gets or sets the option result.
        /// </summary>
        /// <value>
        /// The option result.
        /// </value>
        public DialogOptionResult OptionResult { get => _optionResult; set => _optionResult = value; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get => _text; set => _text = value; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is destructive action.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is destructive action; otherwise, <c>false</c>.
        /// </value>
        public bool IsDestructiveAction { get => _isDestructiveAction; set => _isDestructiveAction = value; }

        #endregion

        #region Fields

        /// <summary>
        /// A dialog answer pairs the result returned to a callback with the label shown for it.
        /// </summary>
        private DialogOptionResult _optionResult;
        private string _text;
        /// <summary>
        /// A destructive answer can be drawn differently by the dialog view.
        /// </summary>
        private bool _isDestructiveAction;

        #endregion
    }
}
