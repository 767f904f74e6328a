namespace UIKit
{
    /// <summary>
    /// The brand's named colours, called on UIColor like the system colours.
    /// </summary>
    public static class GalrotecColors
    {
        extension(UIColor)
        {
            public static UIColor GALROTECLightGrayColor() => UIColor.FromRGB(0xCF, 0xCF, 0xCF);

            public static UIColor GALROTECVeryLightGrayColor() => UIColor.FromRGB(0xF2, 0xF2, 0xF2);

            public static UIColor GALROTECBlueColor() => UIColor.FromRGB(0x00, 0x3D, 0x79);

            public static UIColor GALROTECCharcoalColor() => UIColor.FromRGB(0x3C, 0x3C, 0x3C);
        }
    }
}
