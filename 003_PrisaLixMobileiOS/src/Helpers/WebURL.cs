using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// The pay-my-loan page of the task hub menu, one template a channel the reminder came
    /// through; {0} is the account number.
    /// </summary>
    public static class WebURL
    {
        public static readonly string PayMyLoanUrlTemplateMessage = $"https://{Urls.BaseUri}/myaccount/paymyloan?account={{0}}&source=message";
        public static readonly string PayMyLoanUrlTemplateSms = $"https://{Urls.BaseUri}/myaccount/paymyloan?account={{0}}&source=sms";
        public static readonly string PayMyLoanUrlTemplateEmail = $"https://{Urls.BaseUri}/myaccount/paymyloan?account={{0}}&source=email";
    }
}
