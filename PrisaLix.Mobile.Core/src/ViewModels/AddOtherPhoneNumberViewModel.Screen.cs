using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// What the add-other-phone modal shows and reads besides the field: the texts, the signed-in
    /// user and the timing of the extra disclaimer's fade.
    /// </summary>
    public sealed partial class AddOtherPhoneNumberViewModel
    {
        public string DisclaimerText => Constants.TextConstants.Text_Sms_Permission_Disclaimer;

        public string AdditionalDisclaimerText => Constants.TextConstants.Text_Sms_Permission_Additional_Disclaimer;

        /// <summary>
        /// The extra disclaimer can be opened from its button; the line above it shows with it.
        /// </summary>
        public bool HasDisclaimerOnClick => !string.IsNullOrEmpty(AdditionalDisclaimerText);

        public UserSession UserSessionService { get; private set; }

        /// <summary>
        /// The app's texts by key, for the field's label.
        /// </summary>
        public CultureResourceProvider LocalizedStrings => CultureResourceProvider.OtherProvider;

        public double FadeDuration => 0.3;

        public double AnimationDelay => 0;

        public float AnimationDamping => 1f;

        public float AnimationVelocity => 0f;

        /// <summary>
        /// No animation options: the fade runs on the default curve.
        /// </summary>
        public int AnimationOptions => 0;

        /// <summary>
        /// The signed-in user from the stored profile, with the account's home phone as the
        /// primary number.
        /// </summary>
        private void LoadUserSession(Api.Models.Response.Account account)
        {
            var profile = Mvx.IoCProvider.Resolve<IDataStore>().Profile;
            UserSessionService = new UserSession
            {
                Username = profile?.EmailAddress,
                BusinessEntity = profile?.Domain,
                StripedPhoneNumber = account?.ContactInfo?.HomePhone.StripPhoneNumberFormatting()
            };
        }
    }
}
