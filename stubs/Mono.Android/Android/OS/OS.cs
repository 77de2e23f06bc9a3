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
        public bool IsEmpty => values.Count == 0;
        public int Size() => values.Count;
        public void Remove(string key) => values.Remove(key);
        public void Clear() => values.Clear();
        public void PutAll(Bundle b) { foreach (var kv in b.values) values[kv.Key] = kv.Value; }
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? new Java.Lang.String(v?.ToString()) : null;

        T Read<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutDouble(string key, double value) => values[key] = value;
        public void PutFloat(string key, float value) => values[key] = value;
        public void PutStringArray(string key, string[] value) => values[key] = value;
        public void PutIntArray(string key, int[] value) => values[key] = value;
        public void PutBundle(string key, Bundle value) => values[key] = value;
        public void PutParcelable(string key, IParcelable value) => values[key] = value;
        public void PutSerializable(string key, Java.IO.ISerializable value) => values[key] = value;

        public string GetString(string key) => Read<string>(key, null);
        public string GetString(string key, string defaultValue) => Read(key, defaultValue);
        public int GetInt(string key) => Read(key, 0);
        public int GetInt(string key, int defaultValue) => Read(key, defaultValue);
        public long GetLong(string key) => Read(key, 0L);
        public long GetLong(string key, long defaultValue) => Read(key, defaultValue);
        public bool GetBoolean(string key) => Read(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Read(key, defaultValue);
        public double GetDouble(string key) => Read(key, 0d);
        public float GetFloat(string key) => Read(key, 0f);
        public string[] GetStringArray(string key) => Read<string[]>(key, null);
        public int[] GetIntArray(string key) => Read<int[]>(key, null);
        public Bundle GetBundle(string key) => Read<Bundle>(key, null);
        public Java.Lang.Object GetParcelable(string key) => Read<Java.Lang.Object>(key, null);
        public Java.IO.ISerializable GetSerializable(string key) => Read<Java.IO.ISerializable>(key, null);
    }

    /// <summary>The UI thread's message queue: the host runs <see cref="Loop"/> on its main thread.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        static readonly Looper main = new Looper();
        BlockingCollection<Action> queue = new BlockingCollection<Action>();
        internal Thread thread;

        public static Looper MainLooper => main;
        public static Looper MyLooper() => Thread.CurrentThread == main.thread ? main : null;
        public static void Prepare() { }
        public Thread Thread => thread;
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
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext());
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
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

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => main.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == main.thread) d(state);
                else { var done = new ManualResetEventSlim(); main.Post(() => { try { d(state); } finally { done.Set(); } }); done.Wait(); }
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
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) => PostDelayed(r.Run, delayMillis);
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => Interlocked.Increment(ref generation);
        public void RemoveCallbacks(Java.Lang.IRunnable r) => Interlocked.Increment(ref generation);
        public void RemoveCallbacks(Action action) => Interlocked.Increment(ref generation);
    }

    public enum BuildVersionCodes
    {
        Base = 1, HoneycombMr2 = 13, IceCreamSandwich = 14, JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, Lollipop = 21,
        LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33
    }

    public static partial class Build
    {
        public static string Model => "AndroidHost";
        public static string Manufacturer => "dotnet";
        public static string Brand => "dotnet";
        public static string Device => "host";
        public static string Product => "host";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
            public static string Release => "13";
            public static int Sdk => 33;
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
        public static Java.IO.File DataDirectory => new Java.IO.File(Android.App.ActivityThread.DataDirectory(""));
        public static string DirectoryDownloads => "Download";
        public static string DirectoryDocuments => "Documents";
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(ExternalStorageDirectory.AbsolutePath, type));
        public static string ExternalStorageState => MediaMounted;
        public const string MediaMounted = "mounted";
    }
}

namespace Java.IO
{
    public interface ISerializable : Android.Runtime.IJavaObject { }

    public class File : Java.Lang.Object, ISerializable
    {
        public File(string path) { Path = path; }
        public File(File dir, string name) : this(System.IO.Path.Combine(dir.Path, name)) { }
        public File(string dir, string name) : this(System.IO.Path.Combine(dir, name)) { }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public bool IsDirectory => System.IO.Directory.Exists(Path);
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(Path); return true; }
        public bool Delete() { if (System.IO.File.Exists(Path)) System.IO.File.Delete(Path); else if (System.IO.Directory.Exists(Path)) System.IO.Directory.Delete(Path, true); else return false; return true; }
        public long Length() => System.IO.File.Exists(Path) ? new System.IO.FileInfo(Path).Length : 0;
        public File[] ListFiles() => System.IO.Directory.Exists(Path) ? Array.ConvertAll(System.IO.Directory.GetFileSystemEntries(Path), p => new File(p)) : null;
        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}
