// Stand-in for the device's UI thread (Android's main looper): work the app posts back to the main thread
// (await continuations) runs here, one item at a time, between the screen's touches.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace IXREMEX.Launcher
{
    internal sealed class MainLooper : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
        private readonly Thread _thread = Thread.CurrentThread;

        public bool IsIdle => _queue.Count == 0;

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == _thread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                Post(s => { try { d(s); } finally { done.Set(); } }, state);
                done.Wait();
            }
        }

        // Runs one queued item, waiting up to timeoutMs for one. An exception that escapes the app's code stops
        // the app, as on the device.
        public bool RunOne(int timeoutMs)
        {
            if (!_queue.TryTake(out var work, timeoutMs)) return false;
            Run(() => work.Callback(work.State));
            return true;
        }

        public static void Run(Action action)
        {
            try { action(); }
            catch (Exception ex)
            {
                Console.WriteLine("[device] IXREMEX has stopped: " + ex);
                Environment.Exit(1);
            }
        }
    }
}
