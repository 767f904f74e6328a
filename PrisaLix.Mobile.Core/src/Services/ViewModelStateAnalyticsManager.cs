using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The analytics state each screen is in, kept as long as the screen lives.
    /// </summary>
    public static class ViewModelStateAnalyticsManager
    {
        private static readonly ConditionalWeakTable<object, StrongBox<AnalyticsState>> States = new ConditionalWeakTable<object, StrongBox<AnalyticsState>>();

        public static AnalyticsState GetContent(object viewModel) => States.TryGetValue(viewModel, out var state) ? state.Value : AnalyticsState.Loading;

        public static void SetContent(object viewModel, AnalyticsState state) => States.GetOrCreateValue(viewModel).Value = state;
    }
}
