namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Binding names of a PaddedButton's own properties.
    /// </summary>
    public static class PaddedButtonBindings
    {
        /// <summary>
        /// The button's title, through its Text property.
        /// </summary>
        public static string BindButtonText(this PaddedButton button) => nameof(PaddedButton.Text);
    }
}
