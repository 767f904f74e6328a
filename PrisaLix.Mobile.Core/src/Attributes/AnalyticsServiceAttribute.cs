/*
 * Marks a field with analytics services. Reflection reads the marks back, each through the
 * read-only AnalyticsService property.
 */
namespace PrisaLix.Mobile.Core.Attributes
{
    using System;
    using System.Runtime.CompilerServices;
    using PrisaLix.Mobile.Core.Enums;

    /// <summary>
    /// AllowMultiple lets one field carry several marks, one for each service; Inherited has no
    /// effect on fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public sealed class AnalyticsServiceAttribute : Attribute
    {
        private readonly AnalyticsService analyticsService;

        /// <summary>
        /// Leaving out the argument marks the field for AdobeAppCenter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsServiceAttribute(AnalyticsService analyticsService = AnalyticsService.AdobeAppCenter)
        {
            this.analyticsService = analyticsService;
        }

        public AnalyticsService AnalyticsService
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return analyticsService;
            }
        }
    }
}
