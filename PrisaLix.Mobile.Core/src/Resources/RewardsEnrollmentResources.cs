namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Resource keys of the rewards screens (read with Localize()).
    /// </summary>
    public static class RewardsEnrollmentResources
    {
        public const string PayWithPointsSubTitleLabelText = "RewardsEnrollment_PayWithPointsSubTitleLabelText";
    }
}
