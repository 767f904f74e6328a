namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// A password field: a text field whose show-password button can be toggled.
    /// </summary>
    public class PasswordValidatableObject : StringInputValidatableObject
    {
        private bool _showPasswordButtonSelected;

        public bool ShowPasswordButtonSelected
        {
            get => _showPasswordButtonSelected;
            set => SetProperty(ref _showPasswordButtonSelected, value);
        }

        public void TogglePasswordMode()
        {
            ShowPasswordButtonSelected = !ShowPasswordButtonSelected;
        }
    }
}
