namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Names used with the feature flag service.
    /// </summary>
    public static class FeatureConstants
    {
        public const string LCVCustomAttributesKey = "LCVCustomAttributes";
    }
}
