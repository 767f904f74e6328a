namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Names of the client settings that UI test identifiers carry (e.g. the account number
    /// row's "..._ClientId{id}_ClientName...").
    /// </summary>
    public static class CdmSdkConstants
    {
        public const string ClientId = "ClientId";
        public const string ClientName = "ClientName";
    }
}
