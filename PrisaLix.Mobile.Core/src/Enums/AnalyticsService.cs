/*
 * Bit flags choosing analytics back ends. Each single service owns one bit, and each named
 * combination is those bits ORed together, so AdobeFirebase is 1 | 8 = 9.
 */
using System;

namespace PrisaLix.Mobile.Core.Enums
{
    [Flags]
    public enum AnalyticsService
    {
        /// <summary>
        /// None is 0 and means no service, so HasFlag(None) is true for any value.
        /// </summary>
        None,
        Adobe = 1 << 0,
        AppCenter = 1 << 1,
        Facebook = 1 << 2,
        Firebase = 1 << 3,
        AdobeAppCenter = Adobe | AppCenter,
        AdobeFacebook = Adobe | Facebook,
        AppCenterFacebook = AppCenter | Facebook,
        AdobeAppCenterFacebook = Adobe | AppCenter | Facebook,
        AdobeFirebase = Adobe | Firebase,
        AppCenterFirebase = AppCenter | Firebase,
        AdobeAppCenterFirebase = Adobe | AppCenter | Firebase,
        FirebaseFacebook = Firebase | Facebook,
        AdobeFirebaseFacebook = Adobe | Firebase | Facebook,
        AppCenterFirebaseFacebook = AppCenter | Firebase | Facebook
    }
}
