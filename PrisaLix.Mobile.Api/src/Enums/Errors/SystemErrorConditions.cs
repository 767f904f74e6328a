namespace PrisaLix.Mobile.Api.Enums.Errors
{
    /// <summary>
    /// The error conditions the app tells the user about, by area.
    /// </summary>
    public static class SystemErrorConditions
    {
        public enum AciErrorConditions
        {
            InvalidToken
        }

        public enum FactorErrorCondition
        {
            TooManyAttempts,
            VerificationTokenExpired
        }

        public enum PayWithPointsCondition
        {
            PayWithPointsFailure
        }
    }
}
