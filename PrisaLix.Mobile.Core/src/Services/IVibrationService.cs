using System;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Services
{
    public interface IVibrationService
    {
        /// <summary>
        /// Vibrates for the given time; the task ends when it is over.
        /// </summary>
        Task VibrateAsync(TimeSpan duration);
    }
}
