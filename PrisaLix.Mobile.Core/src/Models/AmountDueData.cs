namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The amount due block of the payment history report, each value with its title.
    /// </summary>
    public sealed class AmountDueData
    {
        public string CurrentAmountDueTitle { get; set; }

        public string Summary { get; set; }

        public string DueDateTitle { get; set; }

        public string DueDate { get; set; }

        public string RemitToTitle { get; set; }

        public string RemitTo { get; set; }
    }
}
