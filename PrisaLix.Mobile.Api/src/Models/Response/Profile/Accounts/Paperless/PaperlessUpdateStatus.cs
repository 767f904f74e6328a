namespace PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless
{
    /// <summary>
    /// Values of <see cref="PaperlessUpdateResponse.Status"/>.
    /// </summary>
    public static class PaperlessUpdateStatus
    {
        public const string Success = "Success";
    }
}
