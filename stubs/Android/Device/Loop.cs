// Stand-in of the Android device: the UI thread's message loop, its SynchronizationContext, and the wait until the app is idle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Threading;

namespace Android
{
    // One UI thread running posts in due order. Delays run on a clock the idle wait may move ahead (virtual time).
    internal static class Loop
    {
        const int SettleMs = 20;
        static readonly object gate = new object();
        static readonly List<(long Due, long Seq, int Gen, Action Action)> items = new List<(long, long, int, Action)>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Thread thread;
        static long seq, skip, lastActivity;
        static int http, pending;
        static bool running;

        internal static int Generation;
        internal static UiContext Context = new UiContext(0);

        static Loop()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "UI" };
            thread.Start();
            new HttpWatch();
        }

        internal static bool OnUiThread
        {
            get { return Thread.CurrentThread == thread; }
        }

        static long Now
        {
            get { return clock.ElapsedMilliseconds + skip; }
        }

        // Something happened: the idle wait starts counting its quiet time again.
        static void Touch()
        {
            lastActivity = clock.ElapsedMilliseconds;
            Monitor.PulseAll(gate);
        }

        internal static void Post(Action action, long delayMillis = 0, int generation = -1)
        {
            lock (gate)
            {
                var item = (Now + Math.Max(0, delayMillis), seq++, generation < 0 ? Generation : generation, action);
                int i = items.FindIndex(x => x.Due > item.Item1);
                items.Insert(i < 0 ? items.Count : i, item);
                Touch();
            }
        }

        // Counts work the device itself waits for (a page being fetched).
        internal static void Pending(int delta, int generation)
        {
            lock (gate)
            {
                if (generation == Generation)
                {
                    pending += delta;
                }
                Touch();
            }
        }

        static void Changed()
        {
            lock (gate)
            {
                Touch();
            }
        }

        // A fresh device: queued posts are dropped, operations of the old context no longer count.
        internal static void Reset()
        {
            lock (gate)
            {
                Generation++;
                Context = new UiContext(Generation);
                items.Clear();
                pending = 0;
                Touch();
            }
        }

        // Runs on the UI thread and returns its result (exceptions come back to the caller).
        internal static T Invoke<T>(Func<T> func)
        {
            if (OnUiThread)
            {
                return func();
            }
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        static void Run()
        {
            while (true)
            {
                (long Due, long Seq, int Gen, Action Action) next;
                lock (gate)
                {
                    while (items.Count == 0 || items[0].Due > Now)
                    {
                        Monitor.Wait(gate, items.Count == 0 ? Timeout.Infinite : (int)Math.Clamp(items[0].Due - Now, 1, 1000));
                    }
                    next = items[0];
                    items.RemoveAt(0);
                    running = true;
                }
                if (next.Gen == Generation)
                {
                    SynchronizationContext.SetSynchronizationContext(Context);
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = Device.Locale;
                    try
                    {
                        next.Action();
                    }
                    catch (Exception e)
                    {
                        Device.Crash(e);
                    }
                }
                lock (gate)
                {
                    running = false;
                    Touch();
                }
            }
        }

        // Waits (from another thread) until nothing is queued, running or awaited, and it stays so a moment;
        // then runs delayed posts at once by moving the clock. Gives up after capMillis (screens that poll for ever).
        internal static bool WaitIdle(int capMillis)
        {
            if (OnUiThread)
            {
                return false;
            }
            Stopwatch waited = Stopwatch.StartNew();
            lock (gate)
            {
                while (waited.ElapsedMilliseconds < capMillis)
                {
                    long now = Now;
                    bool busy = running || (items.Count > 0 && items[0].Due <= now) || Context.Count > 0 || http > 0 || pending > 0;
                    long quiet = clock.ElapsedMilliseconds - lastActivity;
                    if (busy)
                    {
                        Monitor.Wait(gate, 50);
                    }
                    else if (quiet < SettleMs)
                    {
                        Monitor.Wait(gate, (int)(SettleMs - quiet));
                    }
                    else if (items.Count > 0)
                    {
                        skip += items[0].Due - now;
                        Touch();
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        internal sealed class UiContext : SynchronizationContext
        {
            int count;

            public UiContext(int generation)
            {
                Gen = generation;
            }

            public int Gen { get; }

            // Pending async void operations started on the UI thread.
            public int Count
            {
                get { return count; }
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                Loop.Post(() => d(state), 0, Gen);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                Invoke<object>(() =>
                {
                    d(state);
                    return null;
                });
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref count);
                Changed();
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref count);
                Changed();
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        // Counts HTTP requests in flight in the process (HttpClient's RequestStart/RequestStop events, written on the calling
        // thread as the request begins and once its reply is read), so fire-and-forget calls are waited for too.
        sealed class HttpWatch : EventListener
        {
            protected override void OnEventSourceCreated(EventSource source)
            {
                if (source.Name == "System.Net.Http")
                {
                    EnableEvents(source, EventLevel.Informational);
                }
            }

            protected override void OnEventWritten(EventWrittenEventArgs e)
            {
                if (e.EventName != "RequestStart" && e.EventName != "RequestStop")
                {
                    return;
                }
                lock (gate)
                {
                    http += e.EventName == "RequestStart" ? 1 : -1;
                    Touch();
                }
            }
        }
    }
}
