namespace UIKit
{
    /// <summary>
    /// Brand colours of the navigation bars.
    /// </summary>
    public static class GMColor
    {
        public static readonly UIColor PrimaryBlueColor = UIColor.FromRGB(0x00, 0x3D, 0x79);
    }
}
