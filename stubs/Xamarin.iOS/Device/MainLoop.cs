// Stand-in for the iOS SDK (Xamarin.iOS): the main run loop of the headless device. One thread
// runs every queued piece of work; a synchronization context brings awaited continuations back
// to it. Delayed work (timers) falls due on the device's clock, which `wait` moves on.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.Linq;
using System.Threading;

namespace UIKit
{
    /// <summary>
    /// The main thread's work queue. Before the device runs (no main thread yet), work runs at
    /// once on the caller's thread.
    /// </summary>
    internal static class MainLoop
    {
        /// <summary>
        /// How long the queue must stay empty, with no HTTP request in flight, to count as idle.
        /// </summary>
        static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(250);

        /// <summary>
        /// How long the queue must stay empty to count as idle while async void methods (event
        /// handlers) are still waiting for something that is not an HTTP request.
        /// </summary>
        static readonly TimeSpan QuietWhileAwaiting = TimeSpan.FromSeconds(3);

        /// <summary>
        /// The longest wait for idle after one input line.
        /// </summary>
        static readonly TimeSpan Longest = TimeSpan.FromSeconds(60);

        static readonly object _lock = new object();
        static readonly Queue<(Action Work, bool Busy)> _queue = new Queue<(Action, bool)>();
        static readonly Queue<string> _lines = new Queue<string>();
        static bool _inputEnded;
        static Thread _thread;
        static readonly Stopwatch _clock = Stopwatch.StartNew();
        static TimeSpan _skipped;
        static readonly List<Delayed> _delayed = new List<Delayed>();
        static Timer _wake;
        static long _httpInFlight;
        static long _asyncVoidPending;
        static MeterListener _http;

        public static bool IsMainThread => _thread == null || Thread.CurrentThread == _thread;

        public static void Start()
        {
            lock (_lock)
            {
                _lines.Clear();
                _inputEnded = false;
            }
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new MainLoopContext());
            WatchHttp();
        }

        public static void Stop()
        {
            lock (_delayed)
            {
                _delayed.Clear();
                Arm();
            }
            _http?.Dispose();
            SynchronizationContext.SetSynchronizationContext(null);
            _thread = null;
        }

        /// <summary>
        /// Queues work for the main thread. Busy work keeps the device from being idle (a timer's
        /// tick does not).
        /// </summary>
        public static void Post(Action work, bool busy = true)
        {
            if (_thread == null)
            {
                work();
                return;
            }
            lock (_lock)
            {
                _queue.Enqueue((work, busy));
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Queues the work for the main thread once the delay has passed on the device's clock;
        /// the returned entry cancels it (Cancel).
        /// </summary>
        public static object PostDelayed(Action work, TimeSpan delay, bool busy = true)
        {
            var entry = new Delayed { Due = Now + delay, Work = work, Busy = busy };
            lock (_delayed)
            {
                _delayed.Add(entry);
                Arm();
            }
            return entry;
        }

        public static void Cancel(object entry)
        {
            lock (_delayed)
            {
                _delayed.Remove(entry as Delayed);
                Arm();
            }
        }

        /// <summary>
        /// The device's clock: the time it has run, plus the time `wait` skipped.
        /// </summary>
        public static TimeSpan Now => _clock.Elapsed + _skipped;

        /// <summary>
        /// Moves the clock on by the span as if it had passed: the delayed work due in it runs in
        /// the order it falls due, each with what it queues, so a timer started by another one
        /// also fires when it falls due within the span.
        /// </summary>
        public static void Skip(TimeSpan span)
        {
            var end = Now + span;
            while (true)
            {
                Delayed next;
                lock (_delayed)
                {
                    next = _delayed.Where(d => d.Due <= end).OrderBy(d => d.Due).FirstOrDefault();
                    _delayed.Remove(next);
                    _skipped += (next?.Due ?? end) > Now ? (next?.Due ?? end) - Now : TimeSpan.Zero;
                    Arm();
                }
                if (next == null)
                {
                    return;
                }
                Run(next.Work);
                RunUntilIdle();
            }
        }

        /// <summary>
        /// Sets the wake-up for the delayed work due first (under the lock).
        /// </summary>
        static void Arm()
        {
            _wake ??= new Timer(_ => Wake());
            var wait = _delayed.Count == 0 ? Timeout.InfiniteTimeSpan : _delayed.Min(d => d.Due) - Now;
            _wake.Change(wait < TimeSpan.Zero && wait != Timeout.InfiniteTimeSpan ? TimeSpan.Zero : wait, Timeout.InfiniteTimeSpan);
        }

        static void Wake()
        {
            List<Delayed> due;
            lock (_delayed)
            {
                due = _delayed.Where(d => d.Due <= Now).OrderBy(d => d.Due).ToList();
                _delayed.RemoveAll(due.Contains);
                Arm();
            }
            foreach (var entry in due)
            {
                Post(entry.Work, entry.Busy);
            }
        }

        sealed class Delayed
        {
            public TimeSpan Due;
            public Action Work;
            public bool Busy;
        }

        /// <summary>
        /// Runs the work on the main thread and waits for it.
        /// </summary>
        public static void Invoke(Action work)
        {
            if (IsMainThread)
            {
                work();
                return;
            }
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        work();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                throw new AggregateException(failure);
            }
        }

        /// <summary>
        /// Runs queued work until the queue has stayed empty for a while with no HTTP request in
        /// flight.
        /// </summary>
        public static void RunUntilIdle()
        {
            var watch = Stopwatch.StartNew();
            var lastBusy = TimeSpan.Zero;
            while (watch.Elapsed < Longest)
            {
                var item = Take(TimeSpan.FromMilliseconds(20));
                if (item.HasValue)
                {
                    Run(item.Value.Work);
                    if (item.Value.Busy)
                    {
                        lastBusy = watch.Elapsed;
                    }
                    continue;
                }
                if (Interlocked.Read(ref _httpInFlight) > 0)
                {
                    lastBusy = watch.Elapsed;
                    continue;
                }
                var quiet = watch.Elapsed - lastBusy;
                if (quiet >= Quiet && (Interlocked.Read(ref _asyncVoidPending) <= 0 || quiet >= QuietWhileAwaiting))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Waits for the next input line, running work that comes meanwhile. Returns null when the
        /// input has ended; sets <paramref name="worked"/> when busy work ran while waiting.
        /// </summary>
        public static string NextLine(out bool worked)
        {
            worked = false;
            while (true)
            {
                (Action Work, bool Busy)? item = null;
                lock (_lock)
                {
                    if (_queue.Count > 0)
                    {
                        item = _queue.Dequeue();
                    }
                    else if (_lines.Count > 0)
                    {
                        return _lines.Dequeue();
                    }
                    else if (_inputEnded)
                    {
                        return null;
                    }
                    else
                    {
                        Monitor.Wait(_lock, 100);
                        continue;
                    }
                }
                Run(item.Value.Work);
                if (item.Value.Busy)
                {
                    worked = true;
                    return string.Empty;
                }
            }
        }

        public static void AddLine(string line)
        {
            lock (_lock)
            {
                if (line == null)
                {
                    _inputEnded = true;
                }
                else
                {
                    _lines.Enqueue(line);
                }
                Monitor.PulseAll(_lock);
            }
        }

        static (Action Work, bool Busy)? Take(TimeSpan wait)
        {
            lock (_lock)
            {
                if (_queue.Count == 0)
                {
                    Monitor.Wait(_lock, wait);
                }
                return _queue.Count > 0 ? _queue.Dequeue() : ((Action, bool)?)null;
            }
        }

        /// <summary>
        /// An exception escaping the app's work would end the app on a phone; here it is printed
        /// and the device goes on.
        /// </summary>
        public static void Run(Action work)
        {
            try
            {
                work();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Unhandled exception on the main thread: " + e);
            }
        }

        /// <summary>
        /// Counts the HTTP requests in flight from the runtime's own HTTP client metrics.
        /// </summary>
        static void WatchHttp()
        {
            _http = new MeterListener();
            _http.InstrumentPublished = (instrument, listener) =>
            {
                if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests")
                {
                    listener.EnableMeasurementEvents(instrument);
                }
            };
            _http.SetMeasurementEventCallback<long>((instrument, measurement, tags, state) => Interlocked.Add(ref _httpInFlight, measurement));
            _http.Start();
        }

        sealed class MainLoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                MainLoop.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                Invoke(() => d(state));
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref _asyncVoidPending);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref _asyncVoidPending);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
