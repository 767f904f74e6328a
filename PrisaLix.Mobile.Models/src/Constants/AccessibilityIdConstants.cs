namespace PrisaLix.Mobile.Models.Constants
{
    /// <summary>
    /// Accessibility ids of the shared controls (notification bar, date picker).
    /// </summary>
    public static class AccessibilityIdConstants
    {
        public const string NotificationViewDismissButton = "NotificationView_DismissButton";
        public const string NotificationViewAccountDetails = "NotificationView_AccountDetails";
        public const string DatePickerDate = "DatePicker_Date";
        public const string SubmitButton = "Submit_Button";

        /// <summary>
        /// The accessibility identifier for an element id: the id with spaces made underscores.
        /// </summary>
        public static string CreateId(string elementId)
        {
            return elementId?.Replace(' ', '_');
        }
    }
}
