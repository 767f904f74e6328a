// Stand-in for Xamarin.Essentials (served, but throws outside a phone): MainThread. Work is posted
// to the SynchronizationContext of the app's main loop (the one current at the call, else the last
// one seen); with none, it runs at once on the calling thread.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        private static SynchronizationContext _mainContext;

        private static SynchronizationContext MainContext
        {
            get
            {
                if (SynchronizationContext.Current != null)
                {
                    _mainContext = SynchronizationContext.Current;
                }
                return _mainContext;
            }
        }

        public static void BeginInvokeOnMainThread(Action action)
        {
            var context = MainContext;
            if (context == null)
            {
                action();
            }
            else
            {
                context.Post(_ => action(), null);
            }
        }

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            var done = new TaskCompletionSource<bool>();
            BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }
    }
}
