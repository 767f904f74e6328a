namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// The wallet create body: {"request": {wallet}}.
    /// </summary>
    public sealed class CreateWalletRequest
    {
        public CreateWallet request { get; set; }
    }

    /// <summary>
    /// The wallet modify body: {"request": {wallet}}.
    /// </summary>
    public sealed class EditWalletRequest
    {
        public EditWallet request { get; set; }
    }
}
