namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// What a rewards (ZalvaVex) offer pays: the most it can redeem in dollars and the amount it
    /// pays, as the text the service sends.
    /// </summary>
    public sealed class RewardsPaymentDetail
    {
        public decimal MaxRedemption { get; set; }

        public string AmountBeingPaid { get; set; }
    }
}
