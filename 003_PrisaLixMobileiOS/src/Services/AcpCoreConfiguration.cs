using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// What the Adobe core is configured with: the app's launch id.
    /// </summary>
    public sealed class AcpCoreConfiguration
    {
        public static AcpCoreConfiguration Instance { get; } = new AcpCoreConfiguration();

        public string AppId => AdobeConstants.AppId;
    }
}
