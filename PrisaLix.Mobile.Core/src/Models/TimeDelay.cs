using System;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Runs an action once a delay has passed.
    /// </summary>
    public sealed class TimeDelay
    {
        public Task Delay(TimeSpan delay, Action action) => Task.Delay(delay).ContinueWith(_ => action());
    }
}
