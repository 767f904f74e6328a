using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// An amount that fell due: its kind (e.g. "Principal") and its date.
    /// </summary>
    public sealed class PaymentDue
    {
        public string DueType { get; set; }

        public DateTime DateDue { get; set; }
    }
}
