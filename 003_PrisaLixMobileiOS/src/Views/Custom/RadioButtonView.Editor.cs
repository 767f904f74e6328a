namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class RadioButtonView
    {
        private PaddedTextField _editorTextField;

        /// <summary>
        /// The row's text entry, made on first use; a plain amount row keeps it off screen, so it
        /// only takes the keyboard's accessory bar.
        /// </summary>
        public PaddedTextField EditorTextField => _editorTextField ?? (_editorTextField = new PaddedTextField());
    }
}
