namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class InlineValidationView
    {
        /// <summary>
        /// The message the row shows: the text of its error label (a property, so it can be bound).
        /// </summary>
        public string InvalidMessage
        {
            get => ErrorLabel.Text;
            set => ErrorLabel.Text = value;
        }
    }
}
