/*
 * Exposes an analytics state and which device biometrics were used.
 */
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public interface IBiometricsViewModel
    {
        AnalyticsState AnalyticsState { get; }

        DeviceBiometrics BiometricsUsed { get; }
    }
}
