namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The message of a validation row: the text of its error label.
    /// </summary>
    public static class InlineValidationViewLogin
    {
        extension(InlineValidationView view)
        {
            public string InvalidMessage
            {
                get => view.ErrorLabel.Text;
                set => view.ErrorLabel.Text = value;
            }
        }
    }
}
