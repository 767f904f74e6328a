using PrisaLix.Mobile.Api.Interfaces;

namespace PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless
{
    /// <summary>
    /// Model tied to one account's paperless info.
    /// </summary>
    public sealed class PaperlessEnrollmentModel : IPaperlessEnrollmentModel
    {
        /// <summary>
        /// Account number formatted as a string to display on the UI.
        /// </summary>
        public string AccountNumberString { get; set; }

        /// <summary>
        /// State of the Paperless controls.
        /// True, if paperless has been enabled, false otherwise.
        /// </summary>
        public bool ToggleState { get; set; }

        /// <summary>
        /// Indicates whether the paperless options may be changed by the user.
        /// True if egap is not enabled and email is verified, false otherwise.
        /// </summary>
        public bool CanToggle { get; set; }
    }
}
