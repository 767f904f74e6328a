namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Whether a NextGen account takes new cash.
    /// </summary>
    public sealed class AllocationDetails
    {
        public bool NewCash { get; set; }
    }
}
