/*
 * Holds regular-expression patterns and URL strings for recognising and building links, grouped by
 * destination: app deep links on the mvx scheme, Apple chat, SMS, analytics validation sessions
 * and web account pages. The top pattern accepts any https, mvx or sms address, and each nested
 * group narrows that to one feature.
 */
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Constants
{
    public static class RoutingConstants
    {
        public const string NavigationFacadePattern = @"(https:\/\/.*)|(mvx:\/\/.*)|(sms:\/\/.*)";

        public static class MyAccountApp
        {
            public const string AppLinkPattern = @"mvx:\/\/.*";
            public const string MvxScheme = "mvx://";
            public const string PaymentPattern = @"mvx:\/\/make-payment";
            public static string PaymentUrl;
            public const string DocumentCenterPattern = @"mvx:\/\/document-center";
            public static string DocumentCenterUrl;

            public static class CustomerRefunds
            {
                public static string RedirectUrl;
                public static string RedirectPattern;
                public static string SuccessUrl;
                public static string ErrorUrl;
                public static string TimeoutUrl;

                /// <summary>
                /// The refund portal returns to these app addresses when it is done.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                static CustomerRefunds()
                {
                    RedirectUrl = MvxScheme + "customer-refunds";
                    // The trailing .* lets this one pattern match the base address and all three
                    // result addresses.
                    RedirectPattern = @"mvx:\/\/customer-refunds.*";
                    SuccessUrl = RedirectUrl + "/success";
                    ErrorUrl = RedirectUrl + "/error";
                    TimeoutUrl = RedirectUrl + "/timeout";
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static MyAccountApp() {}
        }   

        public static class Apple
        {
            public const string AppleLinkPattern = @".*\/bcrw.apple.com\/";
            public static string AppleBusinessChatUrl;
           
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Apple() {}
        }   

        public static class Sms
        {
            public const string SmsLinkPattern = @"sms:\/\/.*";
            public const string SmsScheme = "sms://";
            public static string ShortCodeUrl;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static Sms() {}
        }
        
        public static class Analytics
        {
            /// <summary>
            /// Matches any URL that carries an adb_validation_sessionid parameter anywhere in it.
            /// </summary>
            public const string AEPAssurancePattern = @".*adb_validation_sessionid=.*";
        }

        public static class MyAccountWeb
        {
            public const string ShortUrlPattern = @".*\/s.shortlink.example\/"; 
            public const string LoginPattern = @".*\/myaccount\/login.*";
            public const string PaymentPattern = @".*\/myaccount\/make-payment.*";
            public const string RefundPattern = @".*\/myaccount\/customer-refund.*";
        }
    }
}
