namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// How much of a linked account's contact detail is shown.
    /// </summary>
    public enum MaskingLevel
    {
        Unmasked,
        Masked
    }
}
