using System;

namespace PrisaLix.Mobile.Api.Models.AuditInfo
{
    /// <summary>
    /// Timing of one monitored request.
    /// </summary>
    public class AuditInfoBase
    {
        public DateTimeOffset StartTime { get; set; }
        public DateTimeOffset? EndTime { get; set; }
        public string RequestUri { get; set; }
        public int? StatusCode { get; set; }
    }
}
