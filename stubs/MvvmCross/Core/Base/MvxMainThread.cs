// Stand-in for MvvmCross (not served here): data consumers and main-thread dispatch. Work is
// posted to the SynchronizationContext that was current when the dispatcher was made (the UI
// loop's), or run inline when there is none.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
    public interface IMvxDataConsumer
    {
        object DataContext { get; set; }
    }

    public interface IMvxMainThreadAsyncDispatcher
    {
        Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);

        Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true);
    }

    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    /// <summary>
    /// This stub makes the class concrete and posts work to a captured SynchronizationContext. In
    /// MvvmCross this class is abstract, and each platform supplies IsOnMainThread and
    /// RequestMainThreadAction.
    /// </summary>
    public class MvxMainThreadAsyncDispatcher : IMvxMainThreadAsyncDispatcher, IMvxMainThreadDispatcher
    {
        private readonly SynchronizationContext _context;

        public MvxMainThreadAsyncDispatcher(SynchronizationContext context = null)
        {
            _context = context ?? SynchronizationContext.Current;
        }

        public bool IsOnMainThread => _context == null || SynchronizationContext.Current == _context;

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
            => ExecuteOnMainThreadAsync(() =>
            {
                action();
                return Task.CompletedTask;
            }, maskExceptions);

        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            ExecuteOnMainThreadAsync(action, maskExceptions);
            return true;
        }

        public Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            if (IsOnMainThread)
                return Run(action, maskExceptions);
            var completion = new TaskCompletionSource<object>();
            _context.Post(async _ =>
            {
                try
                {
                    await Run(action, maskExceptions);
                    completion.TrySetResult(null);
                }
                catch (Exception e)
                {
                    completion.TrySetException(e);
                }
            }, null);
            return completion.Task;
        }

        private static async Task Run(Func<Task> action, bool maskExceptions)
        {
            try
            {
                await action();
            }
            catch (Exception e) when (maskExceptions)
            {
                Logging.MvxLogExtensions.Error(Logging.MvxLog.Instance, e, "Exception masked on the main thread");
            }
        }
    }
}
