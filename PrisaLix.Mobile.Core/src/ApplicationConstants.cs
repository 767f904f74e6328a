using System.Collections.Generic;

namespace PrisaLix.Mobile.Core
{
    /// <summary>
    /// Links that sign the user out (any link containing one) or open the sign-in screen (exact
    /// match). They are configuration: no file gives their values, so both lists are empty.
    /// </summary>
    public static class ApplicationConstants
    {
        public static readonly List<string> SpecialLogoutUrls = new List<string>();

        public static readonly List<string> SpecialLoginUrls = new List<string>();
    }
}
