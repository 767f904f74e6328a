using PrisaLix.Mobile.Api.Enums;
using SystemErrorCondition = PrisaLix.Mobile.Api.Enums.SystemErrorCondition;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Only non-default values are kept: an Unknown error condition or a null logout condition
    /// leaves the earlier value in place, so applying both setters never clears one with the other.
    /// </summary>
    public sealed class LoginParameter
    {
        LogoutCondition? logoutCondition;

        SystemErrorCondition systemErrorCondition = SystemErrorCondition.Unknown;

        bool skipAskBiometrics;
        public SystemErrorCondition SystemErrorCondition
        {
            set
            {
                // Unknown is the field's starting value, so skipping it keeps any condition
                // already set.
                if (value != SystemErrorCondition.Unknown)
                {
                    systemErrorCondition = value;
                }
            }
        }

        public bool SkipAskBiometrics { get => skipAskBiometrics; set => skipAskBiometrics = value; }

        /// <summary>
        /// Opens the sign-in screen without analytics or prompts, e.g. when it is shown again behind another screen.
        /// </summary>
        public bool IsSilent { get; set; }

        public LogoutCondition? LogoutCondition
        {
            set
            {
                // A null value is ignored, so once set the logout condition cannot be cleared
                // through this setter.
                if (value.HasValue)
                {
                    logoutCondition = value;
                }
            }
        }

        // Parameterless constructor so the platform can always create a new object of this parameter
        public LoginParameter()
        {
        }
        public LoginParameter(SystemErrorCondition systemErrorCondition)
        {
            SystemErrorCondition = systemErrorCondition;
        }
        public LoginParameter(LogoutCondition logoutCondition)
        {
            LogoutCondition = logoutCondition;
        }
    }
}
