using System.Collections.Specialized;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The make-a-payment page or app link (RoutingConstants.MyAccountWeb.PaymentPattern,
    /// MyAccountApp.PaymentPattern): the payment screen for the selected account.
    /// </summary>
    public sealed class PaymentUrlNavigator : UrlNavigator
    {
        private readonly IMainApplication _mainApplication;

        public PaymentUrlNavigator(string url, IMainApplication mainApplication) : base(url)
        {
            _mainApplication = mainApplication;
            Initialize();
        }

        public override Task OpenAsync()
        {
            _mainApplication.OpenMakePaymentScreen(_mainApplication.Container.Resolve<IDataStore>().GetAccount().AccountNumber);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The page needs no parameters.
        /// </summary>
        protected sealed override void ParseParameters(NameValueCollection parameters)
        {
            IsValid = true;
        }
    }
}
