namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The message the Login screen sets on its validation rows.
    /// </summary>
    public static class InlineValidationViewLogin
    {
        extension(InlineValidationView view)
        {
            public string InvalidMessage
            {
                set => view.ErrorLabel.Text = value;
            }
        }
    }
}
