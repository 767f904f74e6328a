namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class InlineValidationView
    {
        /// <summary>
        /// The message shown (a property, so it can be bound).
        /// </summary>
        public string Text
        {
            get => ErrorLabel.Text;
            set => ErrorLabel.Text = value;
        }

        public bool Visible
        {
            get => !Hidden;
            set => Hidden = !value;
        }

        /// <summary>
        /// Shows or hides the message, fading it in or out.
        /// </summary>
        public bool VisibleWithFade
        {
            get => !Hidden;
            set => ViewFade.SetVisibleWithFade(this, value);
        }

        /// <summary>
        /// The label that shows the message, for a binding of its visibility (VisibleWithFade).
        /// </summary>
        public PaddedLabel ShowValidationMessage() => (PaddedLabel)ErrorLabel;
    }
}
