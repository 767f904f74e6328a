namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The state of an extra phone number in a choice list.
    /// </summary>
    public enum ExtendedPhoneType
    {
        None,
        ExtendedPhoneType_Changed,
        ExtendedPhoneType_Existing,
        ExtendedPhoneType_Delete
    }
}
