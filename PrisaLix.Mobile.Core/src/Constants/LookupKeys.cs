/*
 * Field names for lookup result data, spelled in exact case.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class LookupKeys
    {
        public const string ResultCount = "resultCount";

        public const string Results = "results";

        public const string Version = "version";
    }
}
