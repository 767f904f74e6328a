// Stand-in for Xamarin.Essentials (served, but throws outside a phone): DeviceInfo (the app runs as
// the iPhone app: platform iOS, idiom phone) and Connectivity (the phone's network: the internet, or
// the NetworkAccess value named by the device setting PRISALIX_NETWORK_ACCESS, e.g. Local).
namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform : System.IEquatable<DevicePlatform>
    {
        private readonly string _name;

        private DevicePlatform(string name) => _name = name;

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public bool Equals(DevicePlatform other) => _name == other._name;
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public readonly struct DeviceIdiom : System.IEquatable<DeviceIdiom>
    {
        private readonly string _name;

        private DeviceIdiom(string name) => _name = name;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");
        public static DeviceIdiom Desktop { get; } = new DeviceIdiom("Desktop");

        public bool Equals(DeviceIdiom other) => _name == other._name;
        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name;
        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);
        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// Fixed at iOS; Xamarin.Essentials reports the platform the app really runs on.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.iOS;

        /// <summary>
        /// Fixed at Phone; Xamarin.Essentials reports the real device's idiom.
        /// </summary>
        public static DeviceIdiom Idiom => DeviceIdiom.Phone;
    }

    public static class Connectivity
    {
        /// <summary>
        /// An unset or unrecognised variable gives Internet, and the match is case-sensitive, so
        /// "local" falls back to Internet too.
        /// </summary>
        public static NetworkAccess NetworkAccess =>
            System.Enum.TryParse(System.Environment.GetEnvironmentVariable("PRISALIX_NETWORK_ACCESS"), out NetworkAccess access) ? access : NetworkAccess.Internet;
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }
}
