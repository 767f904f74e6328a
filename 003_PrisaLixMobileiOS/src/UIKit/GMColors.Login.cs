namespace UIKit
{
    /// <summary>
    /// The brand's muted grey of the Login screen's links and small print, called on UIColor like
    /// the system colours.
    /// </summary>
    public static class GMColorsLogin
    {
        extension(UIColor)
        {
            public static UIColor GMMutedSilver => UIColor.FromRGB(0xA7, 0xA9, 0xAC);
        }
    }
}
