namespace PrisaLix.Mobile.iOS.Utilities
{
    /// <summary>
    /// Bundle names of the images of the base screen.
    /// </summary>
    public static class ImageConstants
    {
        public const string BlueCaratIcon = "BlueCaratIcon";
        public const string BlueCloseXIcon = "BlueCloseXIcon";
        public const string CaratIcon = "CaratIcon";
        public const string CloseXIcon = "CloseXIcon";
        public const string DarkLogoIconName = "DarkLogoIconName";
        public const string TrashIcon = "TrashIcon";
    }
}
