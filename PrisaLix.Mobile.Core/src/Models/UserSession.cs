namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The signed-in user as a screen reports it: sign-in name, business entity (the profile's
    /// domain) and the primary phone number without formatting.
    /// </summary>
    public sealed class UserSession
    {
        public string Username { get; set; }

        public string BusinessEntity { get; set; }

        public string StripedPhoneNumber { get; set; }
    }
}
