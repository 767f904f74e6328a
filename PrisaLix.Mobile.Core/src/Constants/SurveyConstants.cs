/*
 * Timing, error key, site type and custom parameter names for surveys.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class SurveyConstants
    {
        /// <summary>
        /// Half a second.
        /// </summary>
        public const int AppReviewTimerInMilliseconds = 500;

        public const string ErrorKey = "Error";

        /// <summary>
        /// The value "consumer"; CustomParameters.SiteType holds the different string "siteType".
        /// </summary>
        public const string SiteType = "consumer";

        /// <summary>
        /// Names in title case with spaces, except SiteType, which is camelCase.
        /// </summary>
        public static class CustomParameters
        {
            public const string MaturityDate = "Maturity Date";

            public const string OriginalTerm = "Original Term";

            public const string PaperlessBilling = "Paperless Billing";

            public const string ProductType = "Product Type";

            public const string RemainingTerm = "Remaining Term";

            public const string DueDate = "Due Date";

            public const string AccountStatus = "Account Status";

            public const string EmailAddress = "Email Address";

            public const string Platform = "Platform";

            public const string SiteType = "siteType";

            public const string VocEligible = "VOC Eligible";

            public const string PageName = "Page Name";
        }
    }
}
