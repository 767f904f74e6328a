/*
 * A plain data holder: every property is a public get/set with no checks or defaults beyond the
 * type's own, so an unset date reads as DateTime.MinValue and an unset amount as 0.
 */
using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// What the payoff form is opened with, kept on the device.
    /// </summary>
    public sealed class PayoffButtonNotification
    {
        public long AccountNumber { get; set; }

        public string AccountName { get; set; }

        public string BranchId { get; set; }

        public DateTime PayoffDate { get; set; }

        public decimal PayoffAmount { get; set; }

        public DateTime DateAndTimeToPerform { get; set; }

        public string ApplicationName { get; set; }

        public string ApplicationType { get; set; }

        public string ApplicationUrl { get; set; }

        public string CompanyName { get; set; }
    }
}
