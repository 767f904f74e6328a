/*
 * Carries the text for a biometric prompt: the title and cancel label are fixed at construction,
 * while the description and subtitle can be set afterwards.
 */
namespace PrisaLix.Mobile.Core.Models.Biometrics
{
    public sealed class BiometricAuthenticationRequest
    {
        private string _description;
        private string _subtitle;

        private readonly string _title;
        private readonly string _cancelTitle;

        /// <summary>
        /// Neither argument is checked, so a null title or cancel text is stored as given.
        /// </summary>
        public BiometricAuthenticationRequest(string title, string cancelTitle)
        {
            _title = title;
            _cancelTitle = cancelTitle;
        }

        public string Title => _title;

        public string CancelTitle => _cancelTitle;

        public string Description { get => _description; set => _description = value; }

        public string Subtitle { get => _subtitle; set => _subtitle = value; }
    }
}
