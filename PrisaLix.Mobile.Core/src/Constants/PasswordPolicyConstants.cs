namespace PrisaLix.Mobile.Core.Constants
{
    public static class PasswordPolicyConstants
    {
        /// <summary>
        /// The kinds of password rule a policy can state (PasswordPolicy.PasswordRuleTypeCode).
        /// </summary>
        public static class PasswordCheckRuleTypes
        {
            public const string MinimumLength = "MinimumLength";
            public const string MinimumChange = "MinimumChange";
            public const string ConsecutiveIsAllowed = "ConsecutiveIsAllowed";
        }
    }
}
