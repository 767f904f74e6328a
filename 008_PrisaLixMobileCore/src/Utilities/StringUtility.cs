namespace PrisaLix.Mobile.Core.Utilities
{
    /// <summary>
    /// Text helpers of the payment amount screens.
    /// </summary>
    public static class StringUtility
    {
    }
}
