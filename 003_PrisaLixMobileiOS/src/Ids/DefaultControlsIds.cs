namespace PrisaLix.Mobile.iOS.Ids
{
    /// <summary>
    /// Accessibility identifiers of the shared controls.
    /// </summary>
    public static class DefaultControlsIds
    {
        public const string ButtonWithImageIcon = "ButtonWithImageIcon";
        public const string ButtonWithImageLabel = "ButtonWithImageLabel";
    }
}
