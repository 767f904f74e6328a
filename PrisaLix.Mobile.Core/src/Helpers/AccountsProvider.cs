using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// The website's payment options page is where such accounts pay.
    /// </summary>
    public sealed class AccountsProvider : IAccountsProvider
    {
        public string AccountsDifferentNextGenUrl => Urls.PaymentOptionsUrl;
    }
}
