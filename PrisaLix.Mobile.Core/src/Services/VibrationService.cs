using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// A vibration is the device's tap haptic, held for the given time.
    /// </summary>
    public sealed class VibrationService : IVibrationService
    {
        private readonly IHapticEngine _hapticEngine;

        public VibrationService(IHapticEngine hapticEngine)
        {
            _hapticEngine = hapticEngine;
        }

        public Task VibrateAsync(TimeSpan duration)
        {
            _hapticEngine.Response(HapticResponse.ButtonTap);
            return Task.Delay(duration);
        }
    }
}
