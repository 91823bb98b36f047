// Stand-in for Android's android.os (Xamarin Android.OS): Bundle, Looper (the UI thread and its message loop), Handler.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }

    // one thread running posted work in order, with a SynchronizationContext so that awaits resume on it
    public class Looper : Java.Lang.Object
    {
        static Looper newest;
        static readonly AsyncLocal<Looper> app = new AsyncLocal<Looper>();

        // the UI thread of the app whose work is running (it flows into the tasks and timers that app started),
        // else the newest one: work of an app that has ended goes to its own ended thread and is dropped
        public static Looper MainLooper { get => app.Value ?? newest; internal set => newest = value; }

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        readonly Stopwatch clock = Stopwatch.StartNew();
        int pending;
        long lastDone;
        internal Action<System.Exception> Error;

        internal Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        internal bool IsCurrentThread => Thread.CurrentThread == thread;

        internal void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            try
            {
                queue.Add(action);
            }
            catch (InvalidOperationException)
            {
                Interlocked.Decrement(ref pending);
            }
        }

        internal void RunOrPost(Action action)
        {
            if (IsCurrentThread)
                action();
            else
                Post(action);
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            app.Value = this;
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (System.Exception e)
                {
                    Error?.Invoke(e);
                }
                Interlocked.Exchange(ref lastDone, clock.ElapsedMilliseconds);
                Interlocked.Decrement(ref pending);
            }
        }

        // waits until nothing is queued and no work has run for quietMs (at most maxMs)
        internal void Settle(int quietMs, int maxMs)
        {
            var start = clock.ElapsedMilliseconds;
            while (clock.ElapsedMilliseconds - start < maxMs
                && (Volatile.Read(ref pending) > 0 || clock.ElapsedMilliseconds - Interlocked.Read(ref lastDone) < quietMs))
                Thread.Sleep(10);
        }

        internal void Quit()
        {
            queue.CompleteAdding();
            if (!IsCurrentThread)
                thread.Join(5000);
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly Looper looper;

            public UiContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public bool Post(Java.Lang.IRunnable r)
        {
            looper.Post(r.Run);
            return true;
        }
    }
}
