namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Keys of the values kept on the device for the payoff form.
    /// </summary>
    public enum MemberSettings
    {
        ShouldRefreshPayoffFormResponse,
        PayoffFormBody,
        PayoffDynamicContent
    }
}
