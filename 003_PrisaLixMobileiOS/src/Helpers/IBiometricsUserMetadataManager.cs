namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// The user's biometric sign-in settings.
    /// </summary>
    public interface IBiometricsUserMetadataManager
    {
        object GetMetadata();
    }

    public sealed class BiometricsUserMetadata
    {
        public bool BiometricsEnabled { get; set; }

        public bool BiometricsAllowPrerun { get; set; }
    }
}
