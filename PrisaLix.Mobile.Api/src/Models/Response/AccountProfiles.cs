namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// The signed-in user's profile with its accounts.
    /// </summary>
    public sealed class AccountProfiles
    {
        public UserProfileResponse PrimaryUserProfile { get; set; }
    }
}
