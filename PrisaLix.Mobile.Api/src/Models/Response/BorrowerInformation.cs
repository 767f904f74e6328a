namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Borrower details the process list falls back to: the vehicle text shown when the loan
    /// names no vehicle.
    /// </summary>
    public static class BorrowerInformation
    {
        public const string VehIdntDescr = "Your vehicle";
    }
}
