namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// Accessibility identifiers of the process-list cells.
    /// </summary>
    public static class ResourceAccessibilites
    {
        public const string IdProcessListBaseBulletCell = "ProcessListBaseBulletCell";
        public const string IdProcessListDisclaimerCell = "ProcessListDisclaimerCell";
    }
}
