using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Gets analytics information about <see cref="AnalyticsState"/>s
    /// </summary>
    public interface IAnalyticsStateService
    {
        /// <summary>
        /// Gets the <see cref="AnalyticsState"/> name. 
        /// 
        /// All states must be defined in cookbook prior to usage.
        /// </summary>
        /// <param name="state">The analytics state</param>
        /// <returns>The analytics state name</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetStateName(AnalyticsState state);

        /// <summary>
        /// Gets the <see cref="AnalyticsFlow"/> name.
        /// If <see cref="AnalyticsFlow"/> is null then nothing is formatted.
        /// </summary>
        /// <param name="flow">The analytics flow</param>
        /// <returns>The analytics state name preceded by the flow</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetFlowName(AnalyticsFlow? flow);

        /// <summary>
        /// Formats the state with the <see cref="AnalyticsFlow"/> name.
        /// 
        /// All states must be defined in cookbook prior to usage.
        /// </summary>
        /// <param name="stateName">The analytics state</param>
        /// <returns>The analytics state name preceded by the flow</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string FormatStateName(string stateName);
    }
}
