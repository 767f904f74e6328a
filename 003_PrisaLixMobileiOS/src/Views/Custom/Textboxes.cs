namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A text entry whose screen moves out of the keyboard's way while it is being edited.
    /// </summary>
    public class BaseTextbox : PaddedTextField
    {
    }

    /// <summary>
    /// A text entry for a password: its text is hidden.
    /// </summary>
    public class PasswordTextbox : BaseTextbox
    {
        public PasswordTextbox()
        {
            SecureTextEntry = true;
        }
    }
}
