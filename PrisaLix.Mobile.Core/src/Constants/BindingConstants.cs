/*
 * Binding target names, plus "true" and "false" as lowercase strings rather than bool values.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class BindingConstants
    {
        public const string Visibility = "Visibility";

        public const string InvertedVisibility = "InvertedVisibility";

        public const string Click = "Click";

        public const string Progress = "Progress";

        public const string True = "true";

        public const string False = "false";

        public const string Enabled = "Enabled";
    }
}
