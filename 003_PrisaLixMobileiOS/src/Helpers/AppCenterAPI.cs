namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Registers the device's push token with the App Center push hub of the environment. No push
    /// hub is served here, so the token is only logged.
    /// </summary>
    public static class AppCenterAPI
    {
        public static void SendAPNDeviceTokenToAzureApp(string environment, string deviceToken)
        {
            LogUtil.Debug($"APN device token for {environment}: {deviceToken}");
        }
    }
}
