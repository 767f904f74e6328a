namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class CheckboxView
    {
        /// <summary>
        /// A checkbox with its text, starting checked or not; the text is plain unless it is a
        /// link.
        /// </summary>
        public CheckboxView(bool isChecked, bool isTextHyperlink, string accessibilityID)
            : this(accessibilityID, accessibilityID + "Text")
        {
            Checked = isChecked;
            TextView.Selectable = isTextHyperlink;
        }

        /// <summary>
        /// The checkbox's text.
        /// </summary>
        public PaddedTextView TitleLabel => TextView;

        public PaddedTextView Label => TextView;
    }
}
