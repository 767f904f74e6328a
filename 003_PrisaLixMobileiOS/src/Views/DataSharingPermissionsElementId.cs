/*
 * Fixed identifier strings for the consent screen's message, check box, opt-in and cancel buttons,
 * so code and tests name the same elements.
 */
namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the data-sharing consent screen.
    /// </summary>
    public static class DataSharingPermissionsElementId
    {
        public const string Message = "DataSharingPermissions_Message";
        public const string ConsentCheckBox = "DataSharingPermissions_ConsentCheckBox";
        public const string OptInButton = "DataSharingPermissions_OptInButton";
        public const string CancelButton = "DataSharingPermissions_CancelButton";
    }
}
