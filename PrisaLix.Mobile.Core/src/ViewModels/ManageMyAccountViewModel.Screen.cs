using System.Linq;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The texts the change-password screen shows and its shared validation banner.
    /// </summary>
    public sealed partial class ManageMyAccountViewModel
    {
        /// <summary>
        /// The banner shows while a field registered with the screen validations has a message.
        /// </summary>
        public bool ShowValidation => Validations.Any(validation => validation.ShowMessage);

        public string ValidCurrentPasswordFormat => TextConstants.Text_CurrentPassword;

        public string ValidNewPasswordFormat => TextConstants.Text_NewPassword;

        public string ValidConfirmPasswordFormat => TextConstants.Text_Placeholder_ConfirmPassword;

        public string UpdatePasswordText => TextConstants.ButtonText_UpdatePassword;

        public string DeleteThisProfileText => TextConstants.ButtonText_DeleteProfile;
    }
}
