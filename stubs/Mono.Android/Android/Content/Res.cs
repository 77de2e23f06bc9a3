// Stand-in for Android.Content.Res (Mono.Android): Resources answers from the app's Resource designer ids and its
// Resources/values XML files; AssetManager opens files from the app's Assets folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Util;

namespace Android.Content.Res
{
    public enum Orientation { Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>The app's resource ids (from its Resource designer classes) and values (Resources/values/*.xml).</summary>
    public sealed class ResourceTable
    {
        readonly Dictionary<int, (string Type, string Name)> byId = new Dictionary<int, (string, string)>();
        readonly Dictionary<(string, string), int> byName = new Dictionary<(string, string), int>();
        readonly Dictionary<(string, string), XElement> values = new Dictionary<(string, string), XElement>();
        int nextId = 0x7f900000;

        public ResourceTable(IEnumerable<Type> designers, IEnumerable<string> resourceDirectories)
        {
            ResourceDirectories = resourceDirectories.Where(Directory.Exists).ToArray();
            foreach (var designer in designers)
                foreach (var kind in designer.GetNestedTypes())
                    foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var key = (Lower(kind.Name), f.Name);
                        int id = (int)f.GetValue(null);
                        byName[key] = id;
                        byId.TryAdd(id, key);
                    }
            foreach (var dir in ResourceDirectories)
                foreach (var file in Directory.GetFiles(dir, "*.xml", SearchOption.AllDirectories).Where(f => Path.GetFileName(Path.GetDirectoryName(f)) == "values"))
                    foreach (var e in XDocument.Load(file).Root.Elements())
                    {
                        var type = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                        if (type == "string-array" || type == "integer-array" || type == "array") type = "array";
                        if (type != null && e.Attribute("name") != null) values[(type, (string)e.Attribute("name"))] = e;
                    }
        }

        static string Lower(string kind) => kind == "Id" ? "id" : char.ToLowerInvariant(kind[0]) + kind.Substring(1);

        public string[] ResourceDirectories { get; }

        public string Name(int id) => byId.TryGetValue(id, out var k) ? k.Name : null;

        /// <summary>The id of a resource; ids that the designer lacks (e.g. "@+id/x" only in a layout) get a new one.</summary>
        public int Id(string type, string name)
        {
            lock (byName)
            {
                if (byName.TryGetValue((type, name), out var id)) return id;
                id = nextId++;
                byName[(type, name)] = id;
                byId[id] = (type, name);
                return id;
            }
        }

        public bool Has(string type, string name) => byName.ContainsKey((type, name));

        public string File(string type, string name)
        {
            foreach (var dir in ResourceDirectories)
                foreach (var sub in Directory.GetDirectories(dir).Where(d => Path.GetFileName(d) == type || Path.GetFileName(d).StartsWith(type + "-")).OrderBy(d => d.Length))
                    foreach (var ext in new[] { ".xml", ".axml", ".png", ".jpg" })
                        if (System.IO.File.Exists(Path.Combine(sub, name + ext))) return Path.Combine(sub, name + ext);
            return null;
        }

        public XElement Value(string type, string name) => values.TryGetValue((type, name), out var e) ? e : null;

        /// <summary>Resolves a resource reference such as "@string/title" (or a plain value) to text.</summary>
        public string Resolve(string value)
        {
            for (int guard = 0; value != null && value.StartsWith("@") && guard < 8; guard++)
            {
                var parts = value.TrimStart('@', '+').Split('/', 2);
                if (parts.Length < 2) break;
                var type = parts[0].Contains(':') ? parts[0].Split(':')[1] : parts[0];
                var e = Value(type, parts[1]);
                if (e == null) return type == "string" ? parts[1] : value;
                value = e.Value.Trim();
            }
            return value?.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }
    }

    public class Resources : Java.Lang.Object
    {
        internal static Resources App { get; set; } = new Resources(new ResourceTable(new Type[0], new string[0]));
        public static Resources System => App;

        public Resources(ResourceTable table) { Table = table; }
        public ResourceTable Table { get; }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        string ValueOf(string type, int id)
        {
            var name = Table.Name(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            var e = Table.Value(type, name);
            return e == null ? null : Table.Resolve(e.Value.Trim());
        }

        public string GetString(int id) => ValueOf("string", id) ?? Table.Name(id);
        public Android.Graphics.Color GetColor(int id) => Android.Graphics.Color.ParseColor(ValueOf("color", id) ?? "#000000");
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ResourceDrawable(id, Table.Name(id));
        public int GetIdentifier(string name, string defType, string defPackage) => Table.Has(defType, name) ? Table.Id(defType, name) : 0;
        public string GetResourceEntryName(int id) => Table.Name(id);

        internal float ParseDimension(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            var unit = new string(text.Where(char.IsLetter).ToArray());
            float.TryParse(text.Substring(0, text.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out var v);
            return unit == "dp" || unit == "dip" ? v * DisplayMetrics.Density : unit == "sp" ? v * DisplayMetrics.ScaledDensity : v;
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        internal static AssetManager App { get; set; } = new AssetManager(new string[0]);
        readonly string[] roots;
        public AssetManager(string[] roots) { this.roots = roots; }

        string Find(string name) => roots.Select(r => Path.Combine(r, name)).FirstOrDefault(global::System.IO.File.Exists)
            ?? throw new Java.IO.FileNotFoundException(name);

        public Stream Open(string fileName) => global::System.IO.File.OpenRead(Find(fileName));
    }
}

namespace Android.Util
{
    public sealed class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2.625f;
        public float ScaledDensity { get; set; } = 2.625f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Xdpi { get; set; } = 420;
    }
}

namespace Java.IO
{
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}
