namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// What the device is registered with for the signed-in profile.
    /// </summary>
    public sealed class DeviceRegistration
    {
        public bool? IsPaperlessOptedOut { get; set; }

        public bool WasRegisteredWithNickname { get; set; }

        public bool HasActiveContract { get; set; }
    }
}
