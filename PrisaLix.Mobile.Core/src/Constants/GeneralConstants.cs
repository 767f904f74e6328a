namespace PrisaLix.Mobile.Core.Constants
{
    public static class GeneralConstants
    {
        public static class Password
        {
            public static class Rule
            {
                public const string InvalidCurrentPasswordRuleId = "InvalidCurrentPassword";
                public const string PasswordAgeRuleId = "PasswordAge";

                /// <summary>
                /// The characters that are not letters or digits, as a regex character class body;
                /// the server's special-character policy is "[" + this + "]".
                /// </summary>
                public const string SpecialCharacterRegexGroup = "^A-Za-z0-9";
                public const string AtLeastOneSpecialCharacterRegex = "[" + SpecialCharacterRegexGroup + "]";
            }
        }
    }
}
