/*
 * Holds the fixed accessibility ids of the pay-by-mail cell as compile-time string constants, set
 * out as six pairs in which each value id has a header id equal to it plus "Header". Because they
 * are const, code in other assemblies copies the values in at build time and must be rebuilt to
 * see a change.
 */
namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Accessibility ids of the pay-by-mail cell.
    /// </summary>
    public static class ProcessListMailCellItemConstants
    {
        public static class Accessibility
        {
            public const string AccountHeader = "mailAccountHeader";
            public const string Account = "mailAccount";
            public const string AccountHolderHeader = "mailAccountHolderHeader";
            public const string AccountHolder = "mailAccountHolder";
            public const string PastDueHeader = "mailPastDueHeader";
            public const string PastDue = "mailPastDue";
            public const string CurrentDueHeader = "mailCurrentDueHeader";
            public const string CurrentDue = "mailCurrentDue";
            public const string TotalDueHeader = "mailTotalDueHeader";
            public const string TotalDue = "mailTotalDue";
            public const string DateDueHeader = "mailDateDueHeader";
            public const string DateDue = "mailDateDue";
        }
    }
}
