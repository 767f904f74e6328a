namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// Sizes of the refund-method rows.
    /// </summary>
    public static class UpdateRefundMethodConstants
    {
        /// <summary>
        /// The width of the row's check icon, in points.
        /// </summary>
        public const float IconWidth = 44;
    }
}
