using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The countries a contact address can be in and their states or provinces, by postal code.
    /// </summary>
    public static class RegionConstants
    {
        /// <summary>
        /// The United States first, then Canada.
        /// </summary>
        public static readonly List<string> USCountries = new List<string> { "United States", "Canada" };

        public static readonly List<string> USStates = new List<string>
        {
            "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS",
            "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC",
            "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY"
        };

        public static readonly List<string> CanadianProvinces = new List<string>
        {
            "AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT"
        };
    }
}
