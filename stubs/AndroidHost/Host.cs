// The host's part (stand-in for Android's system): loads an app part, reads its manifest's launcher activity, starts
// it on a main Looper thread and runs commands on that thread. Usable from a test: Start, Send, Screen, Dispose.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.OS;

namespace AndroidHost
{
    public sealed partial class Host : IDisposable
    {
        public const string Help = "commands: tap ID | doubletap ID | longtap ID | type ID TEXT | menu ID | back | shortcut [N] | push KEY=VALUE... | pull ID | js NAME.METHOD ARGS | screen | wait MS | quit  (ID: view id, AutomationId, x:Name, text, LIST:ROW, ID:ROW of a view in a row, or notification:N)";
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static Host current;
        readonly Thread ui;

        public bool Exited => ActivityThread.Exited;

        Host()
        {
            ui = new Thread(Looper.Loop) { IsBackground = true, Name = "main" };
        }

        /// <summary>Starts a part by folder name (e.g. "002_RALTEVODroid", found upward from here), building it first if its assembly is missing.</summary>
        public static Host Start(string part, string dataDirectory = null)
        {
            if (File.Exists(part) && part.EndsWith(".dll")) return Start(Load(Path.GetFullPath(part)), Path.GetDirectoryName(Path.GetFullPath(part)), dataDirectory);
            var dir = FindPart(part) ?? throw new DirectoryNotFoundException("no part folder " + part);
            var csproj = Directory.GetFiles(dir, "*.csproj").FirstOrDefault() ?? throw new FileNotFoundException("no csproj in " + dir);
            var name = (string)XDocument.Load(csproj).Descendants("AssemblyName").FirstOrDefault() ?? Path.GetFileNameWithoutExtension(csproj);
            var dll = Directory.Exists(Path.Combine(dir, "bin")) ? Directory.GetFiles(Path.Combine(dir, "bin"), name + ".dll", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault() : null;
            if (dll == null)
            {
                using (var build = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("dotnet", $"build \"{csproj}\" -nologo -v q") { RedirectStandardOutput = true }))
                { build.StandardOutput.ReadToEnd(); build.WaitForExit(); }
                dll = Directory.GetFiles(Path.Combine(dir, "bin"), name + ".dll", SearchOption.AllDirectories).FirstOrDefault() ?? throw new FileNotFoundException(name + ".dll (build the part first)");
            }
            return Start(Load(dll), dir, dataDirectory);
        }

        static string FindPart(string part)
        {
            if (Directory.Exists(part)) return Path.GetFullPath(part);
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, part))) return Path.Combine(d.FullName, part);
            return null;
        }

        static Assembly Load(string dll)
        {
            var dir = Path.GetDirectoryName(dll);
            AssemblyLoadContext.Default.Resolving += (ctx, name) =>
            {
                var path = Path.Combine(dir, name.Name + ".dll");
                return File.Exists(path) ? ctx.LoadFromAssemblyPath(path) : null;
            };
            // Native libraries (SkiaSharp's, SQLite's) come from the part's runtimes/<rid>/native, as the loader finds an app's own.
            var os = OperatingSystem.IsWindows() ? "win" : OperatingSystem.IsMacOS() ? "osx" : "linux";
            var rids = new[] { RuntimeInformation.RuntimeIdentifier, os + "-" + RuntimeInformation.ProcessArchitecture.ToString().ToLowerInvariant(), os };
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (asm, name) =>
            {
                var files = new[] { name, "lib" + name }.SelectMany(n => new[] { n, n + ".so", n + ".dylib", n + ".dll" });
                var path = rids.SelectMany(r => files.Select(f => Path.Combine(dir, "runtimes", r, "native", f))).FirstOrDefault(File.Exists);
                return path == null ? IntPtr.Zero : NativeLibrary.Load(path);
            };
            return AssemblyLoadContext.Default.LoadFromAssemblyPath(dll);
        }

        /// <summary>Starts an app already loaded (e.g. referenced by a test): its Resources/, Assets/ and manifest are looked for beside the assembly, then in partDirectory.</summary>
        public static Host Start(Assembly app, string partDirectory, string dataDirectory = null)
        {
            if (current != null) throw new InvalidOperationException("One app per process: dispose the running host first.");
            var asmDir = Path.GetDirectoryName(app.Location);
            var roots = new[] { asmDir, partDirectory }.Where(d => d != null).Distinct().ToArray();
            var manifest = roots.SelectMany(r => new[] { Path.Combine(r, "Properties", "AndroidManifest.xml"), Path.Combine(r, "AndroidManifest.xml") }).FirstOrDefault(File.Exists);
            var xml = manifest == null ? null : XDocument.Load(manifest).Root;
            ActivityThread.PackageName = (string)xml?.Attribute("package") ?? app.GetName().Name.ToLowerInvariant();
            ActivityThread.VersionName = (string)xml?.Attribute(android + "versionName") ?? "1.0";
            ActivityThread.VersionCode = int.TryParse((string)xml?.Attribute(android + "versionCode"), out var vc) ? vc : 1;
            ActivityThread.Load(app, roots.Select(r => Path.Combine(r, "Resources")), roots.Select(r => Path.Combine(r, "Assets")),
                dataDirectory ?? Path.Combine(Path.GetTempPath(), "AndroidHost", ActivityThread.PackageName));
            Android.Views.LayoutInflater.ResolveViewType = n => ViewType(app, n);
            // As on a device, the app's home (Environment.SpecialFolder.Personal) is its files folder, and LocalApplicationData is .local/share in it.
            System.Environment.SetEnvironmentVariable("HOME", ActivityThread.DataDirectory("files"));
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", ActivityThread.DataDirectory(Path.Combine("files", ".local", "share")));

            var types = app.GetTypes();
            var launcher = Launcher(xml, types) ?? throw new InvalidOperationException("no launcher activity: neither the manifest nor [Activity(MainLauncher = true)] names one");
            var applicationName = (string)xml?.Element("application")?.Attribute(android + "name");
            var appType = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract &&
                (applicationName != null ? Matches(t, applicationName, ActivityThread.PackageName) : t.GetCustomAttribute<ApplicationAttribute>() != null));

            var host = current = new Host();
            host.ui.Start();
            ActivityThread.Launch(appType, launcher);
            // The content providers of the app's libraries (merged into its manifest on a device) start with the app.
            var providers = app.GetReferencedAssemblies().Select(Assembly.Load).Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => typeof(Android.Content.ContentProvider).IsAssignableFrom(t) && t.GetCustomAttribute<Android.Content.ContentProviderAttribute>() != null).ToList();
            ActivityThread.Post(() => providers.ForEach(t => ((Android.Content.ContentProvider)Activator.CreateInstance(t)).OnCreate()));
            host.Settle();
            return host;
        }

        static Type Launcher(XElement manifest, Type[] types)
        {
            var activity = manifest?.Element("application")?.Elements("activity").FirstOrDefault(a => a.Descendants("intent-filter").Any(f =>
                f.Elements("action").Any(x => (string)x.Attribute(android + "name") == "android.intent.action.MAIN") &&
                f.Elements("category").Any(x => (string)x.Attribute(android + "name") == "android.intent.category.LAUNCHER")));
            var name = (string)activity?.Attribute(android + "name");
            if (name != null) return types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && Matches(t, name, ActivityThread.PackageName));
            return types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher ?? false));
        }

        /// <summary>A manifest name (".MainActivity", "pkg.MainActivity", or the [Register]/[Activity(Name)] Java name) against a class.</summary>
        static bool Matches(Type t, string name, string package)
        {
            if (name.StartsWith(".")) name = package + name;
            var javaNames = new[] { t.GetCustomAttribute<ActivityAttribute>()?.Name, t.GetCustomAttribute<ApplicationAttribute>()?.Name, t.GetCustomAttribute<Android.Runtime.RegisterAttribute>()?.Name?.Replace('/', '.') };
            return javaNames.Contains(name) || string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) || name.EndsWith("." + t.Name) && !name.Contains('/');
        }

        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();
        static readonly Dictionary<string, string> javaPackages = new Dictionary<string, string>
        {
            ["android.widget."] = "Android.Widget.", ["android.view."] = "Android.Views.", ["android.webkit."] = "Android.Webkit.",
            ["androidx.recyclerview.widget."] = "AndroidX.RecyclerView.Widget.", ["androidx.viewpager.widget."] = "AndroidX.ViewPager.Widget.",
            ["androidx.appcompat.widget."] = "AndroidX.AppCompat.Widget.", ["androidx.swiperefreshlayout.widget."] = "AndroidX.SwipeRefreshLayout.Widget.",
            ["com.google.android.material.tabs."] = "Google.Android.Material.Tabs.", ["com.google.android.material.appbar."] = "Google.Android.Material.AppBar.",
            ["android.support.v7.widget."] = "AndroidX.AppCompat.Widget.", ["android.support.v4.widget."] = "AndroidX.SwipeRefreshLayout.Widget.",
            ["android.support.design.widget."] = "Google.Android.Material.Tabs.",
        };

        /// <summary>The class of a layout element: "Button" (android.widget, android.view, android.webkit), a Java name, or the app's own class.</summary>
        static Type ViewType(Assembly app, string name)
        {
            lock (viewTypes)
            {
                if (viewTypes.TryGetValue(name, out var cached)) return cached;
                var candidates = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                    .Where(t => typeof(Android.Views.View).IsAssignableFrom(t)).ToList();
                var managed = new List<string>();
                if (!name.Contains('.')) managed.AddRange(new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(p => p + name));
                else
                {
                    foreach (var kv in javaPackages) if (name.StartsWith(kv.Key)) managed.Add(kv.Value + name.Substring(kv.Key.Length));
                    managed.Add(name);
                }
                var type = candidates.FirstOrDefault(t => managed.Any(m => string.Equals(t.FullName, m, StringComparison.OrdinalIgnoreCase)))
                    ?? candidates.FirstOrDefault(t => t.GetCustomAttribute<Android.Runtime.RegisterAttribute>()?.Name?.Replace('/', '.') == name)
                    ?? (name.Contains('.') ? candidates.FirstOrDefault(t => t.Name == name.Substring(name.LastIndexOf('.') + 1) && t.Assembly == app) : null);
                return viewTypes[name] = type;
            }
        }

        /// <summary>Runs work on the main thread and waits for it.</summary>
        public T OnUi<T>(Func<T> f)
        {
            if (Looper.MainLooper.IsCurrentThread) return f();
            T result = default; Exception error = null;
            using var done = new ManualResetEventSlim();
            ActivityThread.Post(() => { try { result = f(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromSeconds(30))) throw new TimeoutException("the main thread is busy");
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        /// <summary>Lets posted work (lifecycle steps, continuations, short timers) run before the screen is read.</summary>
        public void Settle(int millis = 150)
        {
            var until = DateTime.UtcNow.AddMilliseconds(millis);
            do { OnUi(() => 0); Thread.Sleep(15); } while (DateTime.UtcNow < until);
            OnUi(() => { ((Activities.LastOrDefault()) as Xamarin.Forms.Platform.Android.FormsAppCompatActivity)?.UpdateVisiblePages(); return 0; });
            OnUi(() => 0);
        }

        IReadOnlyList<Activity> Activities => ActivityThread.Activities;

        /// <summary>Runs one command line and returns what it caused (toasts, opened intents, errors) and the screen after it.</summary>
        public string Send(string line)
        {
            string result = null;
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0 && words[0] == "wait") Settle(words.Length > 1 && int.TryParse(words[1], out var ms) ? ms : 500);
            // The page's script calls the app off the main thread, as a device's script thread does.
            else if (words.Length > 0 && words[0] == "js")
            {
                try { result = Js(line.Trim().Substring(2).Trim()); }
                catch (TargetInvocationException e) { result = Error(e); }
                Settle();
            }
            else
            {
                try { result = OnUi(() => Run(line.Trim())); }
                catch (TargetInvocationException e) { result = Error(e); }
                Settle();
            }
            var events = Events();
            return string.Join("\n", new[] { result, events, Screen() }.Where(s => !string.IsNullOrEmpty(s)));
        }

        string Events()
        {
            var lines = new List<string>();
            lock (Android.Widget.Toast.Shown) { lines.AddRange(Android.Widget.Toast.Shown.Select(t => "toast: " + t)); Android.Widget.Toast.Shown.Clear(); }
            lock (ActivityThread.ExternalIntents) { lines.AddRange(ActivityThread.ExternalIntents.Select(i => $"intent: {i.Action} {i.Data} {i.Type}".TrimEnd())); ActivityThread.ExternalIntents.Clear(); }
            lock (ActivityThread.Errors) { lines.AddRange(ActivityThread.Errors.Select(Error)); ActivityThread.Errors.Clear(); }
            if (Exited) lines.Add("app finished");
            return string.Join("\n", lines);
        }

        /// <summary>Ends the app: the main thread stops and the process is ready for another Start.</summary>
        static string Error(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            var at = e.StackTrace?.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
            return "error: " + e.GetType().Name + ": " + e.Message + (at == null ? "" : " (" + at + ")");
        }

        public void Dispose()
        {
            if (current != this) return;
            Looper.MainLooper.Quit();
            ui.Join(TimeSpan.FromSeconds(5));
            ActivityThread.Reset();
            lock (NotificationManager.Posted) NotificationManager.Posted.Clear();
            current = null;
        }
    }
}
