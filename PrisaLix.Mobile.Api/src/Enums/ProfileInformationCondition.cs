namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A condition of the profile's details.
    /// </summary>
    public enum ProfileInformationCondition
    {
    }
}
