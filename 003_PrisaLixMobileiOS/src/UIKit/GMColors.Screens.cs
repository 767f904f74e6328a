namespace UIKit
{
    /// <summary>
    /// The brand's named colours of the payment screens, called on UIColor like the system colours.
    /// </summary>
    public static class GMColorsScreens
    {
        extension(UIColor)
        {
            public static UIColor GMSnowWhite => UIColor.FromRGB(0xF7, 0xF7, 0xF7);

            public static UIColor GMCharcoalGray => UIColor.FromRGB(0x48, 0x48, 0x48);

            public static UIColor GMLightGray => UIColor.FromRGB(0xD9, 0xD9, 0xD9);

            public static UIColor GMFadedBlue => UIColor.FromRGB(0xE9, 0xEE, 0xF7);
        }
    }
}
