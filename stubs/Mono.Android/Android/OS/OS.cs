// Stand-in for Android.OS (Mono.Android): Bundle carries values, the main Looper is a queue that the host's UI
// thread runs, Handler posts onto it, Build/Environment/Process describe this machine.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject { }

    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) foreach (var kv in b.values) values[kv.Key] = kv.Value; }

        public ICollection<string> KeySet() => values.Keys;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void PutAll(Bundle b) { foreach (var kv in b.values) values[kv.Key] = kv.Value; }
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? new Java.Lang.String(v?.ToString()) : null;

        T Read<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public void PutString(string key, string value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutParcelable(string key, IParcelable value) => values[key] = value;

        public string GetString(string key) => Read<string>(key, null);
    }

    /// <summary>The UI thread's message queue: the host runs <see cref="Loop"/> on its main thread.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        static readonly Looper main = new Looper();
        BlockingCollection<Action> queue = new BlockingCollection<Action>();
        internal Thread thread;

        public static Looper MainLooper => main;
        public bool IsCurrentThread => Thread.CurrentThread == thread;

        internal void Post(Action action)
        {
            try { queue.Add(action); } catch (InvalidOperationException) { }
        }

        /// <summary>Runs posted work on the calling thread, which becomes the UI thread, until <see cref="Quit"/> (a later Loop starts afresh).</summary>
        public static void Loop()
        {
            var queue = main.queue;
            main.thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(queue));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); Android.App.ActivityThread.LayOut(); }
                catch (Exception e) { Android.App.ActivityThread.ReportError(e); }
            }
        }

        /// <summary>Ends the running Loop; work posted from now on waits for the next Loop.</summary>
        public void Quit()
        {
            var old = queue;
            queue = new BlockingCollection<Action>();
            old.CompleteAdding();
        }

        /// <summary>The context of one Loop: what its work awaits comes back to that Loop, and ends with it (as a process's
        /// work ends with the process), not in the next app's Loop.</summary>
        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue;
            public LooperSynchronizationContext(BlockingCollection<Action> queue) { this.queue = queue; }
            bool Add(Action action) { try { queue.Add(action); return true; } catch (InvalidOperationException) { return false; } }
            public override void Post(SendOrPostCallback d, object state) => Add(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == main.thread) d(state);
                else { var done = new ManualResetEventSlim(); if (Add(() => { try { d(state); } finally { done.Set(); } })) done.Wait(); }
            }
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        readonly List<Timer> timers = new List<Timer>();
        int generation;

        public Handler() : this(Looper.MainLooper) { }
        public Handler(Looper looper) { this.looper = looper ?? Looper.MainLooper; }

        public bool Post(Action action) { int g = generation; looper.Post(() => { if (g == generation) action(); }); return true; }
        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);
        public bool PostDelayed(Action action, long delayMillis)
        {
            int g = generation;
            Timer t = null;
            t = new Timer(_ => { lock (timers) timers.Remove(t); t.Dispose(); if (g == generation) looper.Post(() => { if (g == generation) action(); }); });
            lock (timers) timers.Add(t);
            t.Change(Math.Max(0, delayMillis), Timeout.Infinite);
            return true;
        }
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => Interlocked.Increment(ref generation);
    }

    public enum BuildVersionCodes
    {
        HoneycombMr2 = 13,
        Tiramisu = 33
    }

    public static partial class Build
    {
        public static string Model => "AndroidHost";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;
        public static void KillProcess(int pid) => Android.App.ActivityThread.Exit();
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Android.App.ActivityThread.DataDirectory("external"));
    }
}

namespace Java.IO
{
    public interface ISerializable : Android.Runtime.IJavaObject { }

    public class File : Java.Lang.Object, ISerializable
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }
}
