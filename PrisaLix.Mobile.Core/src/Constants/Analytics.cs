/*
 * Groups the fixed strings used for analytics: action and button event names, shared values,
 * property keys, screen names and a tracking field. Every member is const, so its value is copied
 * into the code that uses it when that code compiles. The same text can sit under different
 * classes, so the class a constant comes from is what tells its role.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class Analytics
    {
        /// <summary>
        /// Event names for app lifecycle changes and for opening the app from a link.
        /// </summary>
        public static class Actions
        {
            public const string OpenAppFromUrl = "OpenAppFromUrl";

            public const string AppEnteredForeground = "AppEnteredForeground";

            public const string AppEnteredBackground = "AppEnteredBackground";
        }

        public static class Buttons
        {
            public const string AccountSelected = "AccountSelected";

            /// <summary>
            /// The name and value differ: OpenUrlInBrowser holds "OpenUrl".
            /// </summary>
            public const string OpenUrlInBrowser = "OpenUrl";

            public const string ShowStatementDetail = "ShowStatementDetail";

            public const string PaperlessToggle = "PaperlessToggle";

            public const string ShowPaymentDetail = "ShowPaymentDetail";

            public const string ShowTransactionDetail = "ShowTransactionDetail";

            public const string ShowTransactionHistory = "ShowTransactionHistory";

            public const string CountrySelected = "CountrySelected";

            public const string RegionSelected = "RegionSelected";

            public const string SkipToLogin = "SkipToLogin";
        }

        public static class Constants
        {
            public const string MyAccount = "MyAccount";

            /// <summary>
            /// The text "Unspecified", for a property with nothing to report.
            /// </summary>
            public const string DefaultNoValue = "Unspecified";

            /// <summary>
            /// LoggedIn and NotLoggedIn are lowercase phrases with a space, so a case-sensitive
            /// comparison has to use these exact strings.
            /// </summary>
            public const string LoggedIn = "logged in";

            public const string NotLoggedIn = "not logged in";

            public const string DeviceOrientationPortrait = "portrait";

            public const string DeviceOrientationLandscape = "landscape";

            public const string Error = "Error";

            public const string FiveDayPaymentOpened = "FIVE DAY PAYMENT REMINDER OPENED";

            public const string PushNotificationIdentifier = "Identifier";

            public const string PushNotificationTriggered = "PushNotificationTriggered";

            public const string PushNotificationOpened = "PushNotificationOpened";

            public const string FormsPdf = "Forms PDF";

            /// <summary>
            /// Null and NotNull are the words "Null" and "NotNull", not null references, so they
            /// can be sent as text.
            /// </summary>
            public const string Null = "Null";

            public const string NotNull = "NotNull";

            /// <summary>
            /// Event names in snake_case, unlike the PascalCase names above and the kebab-case
            /// screen names below.
            /// </summary>
            public static class Firebase
            {
                public const string Login = "login";

                public const string LoginFace = "login_biometric_face";

                public const string LoginTouch = "login_biometric_touch";

                public const string LiveChat = "live_chat_open";

                public const string MakePayment = "make_payment";

                public const string AutoPay = "set_up_auto_pay";
            }
        }

        /// <summary>
        /// Property keys. Most start with "Screen." and are lowercase after it; Url, EventStack and
        /// the AmountDueIssue keys do not.
        /// </summary>
        public static class Keys
        {
            public const string PaymentType = "Screen.paymenttype";

            public const string PaperlessBilling = "Screen.paperlessbilling";

            public const string Market = "Screen.market";

            public const string ProductType = "Screen.producttype";

            public const string OriginalTerm = "Screen.originalterm";

            public const string CurrentTerm = "Screen.currentterm";

            public const string RemainingTermPayments = "Screen.remainingtermpayments";

            public const string MaturityDate = "Screen.maturitydate";

            public const string VehicleSaleAmount = "Screen.vehiclesaleamount";

            public const string TitleStatus = "Screen.titlestatus";

            public const string PaymentStatus = "Screen.paymentstatus";

            public const string AccountStatus = "Screen.accountstatus";

            public const string DueDate = "Screen.duedate";

            public const string AlertsAndNotifications = "Screen.alertsnotifications";

            public const string DiscountType = "Screen.discounttype";

            public const string LastLoginDate = "Screen.lastlogindate";

            public const string ChatReason = "Screen.chatreason";

            public const string SecureMessages = "Screen.securemessages";

            public const string VendorType = "Screen.vendortype";

            public const string VehicleBrand = "Screen.vehiclebrand";

            public const string VehicleCategory = "Screen.vehiclecategory";

            public const string VehicleMake = "Screen.vehiclemake";

            public const string VehicleModel = "Screen.vehiclemodel";

            public const string VehicleYear = "Screen.vehicleyear";

            public const string VehicleVin = "Screen.vehiclevin";

            public const string DealerID = "Screen.dealer";

            public const string AutoPaySteps = "Screen.autopaysteps";

            public const string SignUpSteps = "Screen.signupsteps";

            public const string GMRelationship = "Screen.gmrelationship";

            public const string GoogleUTMCampaings = "Screen.googleutmcampaigns";

            public const string FileDownloadName = "Screen.filedownloadname";

            public const string FileDownloadPage = "Screen.filedownloadpage";

            public const string VendorID = "Screen.vendorid";

            public const string InternalCampaigns = "Screen.internalcampaigns";

            public const string GlobalContentLanguage = "Screen.contentlanguage";

            public const string GlobalCurrentSite = "Screen.currentsite";

            public const string GlobalSiteSection = "Screen.sitesection";

            public const string GlobalPageURL = "Screen.pageurl";

            public const string GlobalPageTitle = "Screen.pagetitle";

            public const string GlobalPreviousPage = "Screen.previouspage";

            /// <summary>
            /// The value is "Screen.brandpageversion", not a key with "appversion" in it.
            /// </summary>
            public const string GlobalAppVersion = "Screen.brandpageversion";

            public const string GlobalLinkName = "Screen.linkname";

            public const string GlobalCustomPageName = "Screen.custompagename";

            public const string AdobeVisitorID = "Screen.adobevisitorid";

            public const string LoginStatus = "Screen.loginstatus";

            public const string ContentRegion = "Screen.contentregion";

            public const string LoadTime = "Screen.loadtime";

            public const string DeviceOrientation = "Screen.deviceorientation";

            public const string Page = "Screen.page";

            public const string Channel = "Screen.channel";

            public const string Server = "Screen.server";

            public const string PageType = "Screen.pagetype";

            public const string PageNameLinkName = "Screen.pagenamelinkname";

            public const string UserID = "Screen.userid";

            public const string Onboarding = "Screen.onboarding";

            public const string Form = "Screen.form";

            public const string CheckboxSelected = "Screen.checkboxselected";

            public const string ProfileID = "Screen.profileid";

            /// <summary>
            /// Plain lowercase "url", with no Screen. prefix.
            /// </summary>
            public const string Url = "url";

            public const string EventStack = "EventStack";

            /// <summary>
            /// Keys for an amount-due issue report: PascalCase names with no prefix.
            /// </summary>
            public static class AmountDueIssue
            {
                public const string PastDue = "PastDueAmount";

                public const string TotalDue = "TotalAmountDue";

                public const string Entered = "AmountEntered";

                public const string DateDue = "DueDate";

                public const string DateSubmitted = "DateSubmitted";

                public const string PaymentDate = "PaymentDate";

                public const string Keyboard = "KeyboardType";

                /// <summary>
                /// Starts with two underscores, unlike every other key in this class.
                /// </summary>
                public const string KeyboardNull = "__KeyboardNull";
            }
        }

        /// <summary>
        /// Screen names in lowercase, with hyphens in multi-word login names; the tab names carry
        /// no "tab" suffix.
        /// </summary>
        public static class Screens
        {
            public const string Onboarding = "onboarding";

            /// <summary>
            /// Same text, "login", as Constants.Firebase.Login, so the string alone does not show
            /// which one was meant.
            /// </summary>
            public const string Login = "login";

            public const string LoginQuestions = "login-questions";

            public const string LoginResetQuestions = "login-reset-questions";

            /// <summary>
            /// LoginFace and LoginTouch use hyphens here but underscores in the Firebase names, so
            /// one set can't stand in for the other.
            /// </summary>
            public const string LoginFace = "login-faceid";

            public const string LoginTouch = "login-touchid";

            public const string LoginBiometrics = "login-biometrics";

            public const string DashboardTab = "dashboard";

            public const string PaymentTab = "payment";

            public const string ProfileTab = "profile";

            public const string SupportTab = "support";

            public const string Forms = "forms";

            public const string AddOtherPhone = "addotherphone";

            public const string UpdateOtherPhone = "updateotherphone";
        }

        /// <summary>
        /// A tracking field name and the leading part of its value.
        /// </summary>
        public static class TrackingConstants
        {
            public const string AEMTrackingField = "galrotec_cid";
            
            /// <summary>
            /// Ends with two hyphens; by its name it is only the start of a value.
            /// </summary>
            public const string AEMTrackingValueStart = "mapp-np-Generic-mapp-MyAccount--";
        }
    }
}
