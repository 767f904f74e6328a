namespace PrisaLix.Mobile.iOS.Helpers
{
    public static class AccessibilityHelpers
    {
        /// <summary>
        /// The accessibility identifier for an element id: the id with spaces made underscores.
        /// </summary>
        public static string CreateId(string elementId)
        {
            return elementId?.Replace(' ', '_');
        }
    }
}
