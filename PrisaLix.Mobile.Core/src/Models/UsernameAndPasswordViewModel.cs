namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The email and password kept to fill in the sign-in form.
    /// </summary>
    public sealed class UsernameAndPasswordViewModel
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
