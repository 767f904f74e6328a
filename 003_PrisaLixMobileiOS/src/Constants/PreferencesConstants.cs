/*
 * Gives each control of the notification preference rows a fixed accessibility identifier whose
 * text is the same as the constant's name.
 */
namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// Accessibility identifiers of the notification preference rows.
    /// </summary>
    public static class PreferencesConstants
    {
        public const string EmailSwitchA11yIdentifier = "EmailSwitchA11yIdentifier";
        public const string TextSwitchA11yIdentifier = "TextSwitchA11yIdentifier";
        public const string TypeDescriptionA11yIdentifier = "TypeDescriptionA11yIdentifier";
        public const string TypeHeaderA11yIdentifier = "TypeHeaderA11yIdentifier";
    }
}
