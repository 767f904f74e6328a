using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Localization
{
    /// <summary>
    /// Texts that several screens show, read from the app's strings.
    /// </summary>
    public sealed class StringService
    {
        public static StringService Instance { get; } = new StringService();

        /// <summary>
        /// The standard (DCLA) disclaimer shown under the payment screens' buttons.
        /// </summary>
        public string GetStandardDisclaimerV2() => TextConstants.Text_DCLADisclaimer;
    }
}
