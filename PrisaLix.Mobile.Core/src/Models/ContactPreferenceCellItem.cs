namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// One row of a choice list: the label it shows.
    /// </summary>
    public sealed class ContactPreferenceCellItem
    {
        public string Label { get; set; }
    }
}
