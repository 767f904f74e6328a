using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Extension methods for the Mediator pattern interface.
    /// </summary>
    public static class MediatorExtensions
    {
        /// <summary>
        /// Static, so it is shared by every caller of these extensions rather than held per
        /// instance.
        /// </summary>
        private static IAnalyticsService _analyticsService;
    }
}
