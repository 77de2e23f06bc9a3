// The host's screen and fingers: prints the top activity's views (or its Forms pages), dialogs and menu, and
// finds what a command names (id, AutomationId, x:Name or text) to tap, type into or open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Xamarin.Forms.Platform.Android;
using XF = Xamarin.Forms;

namespace AndroidHost
{
    public sealed partial class Host
    {
        Activity Top => Activities.LastOrDefault();

        /// <summary>The screen as text: activity, its view tree or Forms pages, menu, dialogs.</summary>
        public string Screen() => OnUi(() =>
        {
            var sb = new StringBuilder();
            var a = Top;
            if (a == null) return Exited ? "(no activity: the app has finished)" : "(no activity)";
            sb.AppendLine($"== {a.GetType().Name}" + (string.IsNullOrEmpty(a.Title) ? "" : $" \"{a.Title}\""));
            if (a is FormsAppCompatActivity f && f.FormsApplication != null)
                foreach (var page in FormsPages(f)) Print(sb, page, 0);
            else
            {
                if (a.ContentView != null) Print(sb, a.ContentView, 0);
                foreach (var o in WindowManager.Shown(a)) Print(sb, o, 0);
            }
            var menu = MenuItems(a).Where(i => i.IsVisible).ToList();
            if (menu.Count > 0) sb.AppendLine("menu: " + string.Join("  ", menu.Select(i => $"[{IdName(i.ItemId) ?? i.ItemId.ToString()}] {(i as MenuItem)?.Title}" + (i.IsEnabled ? "" : " (disabled)"))));
            foreach (var d in ActivityThread.Dialogs.ToArray())
            {
                sb.AppendLine("dialog: " + d.Title + (d is AlertDialog ad && ad.Message != null ? " | " + ad.Message : ""));
                if (d is AlertDialog alert)
                {
                    if (alert.Items != null) for (int i = 0; i < alert.Items.Count; i++) sb.AppendLine($"  [{i}] {alert.Items[i]}");
                    if (alert.ButtonTexts.Count > 0) sb.AppendLine("  buttons: " + string.Join("  ", alert.ButtonTexts.OrderByDescending(b => b.Key).Select(b => $"[{b.Value}]")));
                }
                if (d.ContentView != null) Print(sb, d.ContentView, 1);
            }
            int shown = 0;
            lock (NotificationManager.Posted) foreach (var n in NotificationManager.Posted.Values) sb.AppendLine($"notification:{shown++} {n.ContentTitle} | {n.ContentText}");
            return sb.ToString().TrimEnd();
        });

        static string IdName(int id) => id <= 0 ? null : Android.App.Application.Context.Resources.Table.Name(id);

        // ---- Android views ----

        static string Describe(View v)
        {
            var parts = new List<string> { v.GetType().Name };
            var id = IdName(v.Id);
            if (id != null) parts.Add("#" + id);
            if (v is TextView t) { if (!string.IsNullOrEmpty(t.Text)) parts.Add(Quote(t.Text)); else if (!string.IsNullOrEmpty(t.Hint)) parts.Add("hint " + Quote(t.Hint)); }
            if (v is ICheckable c) parts.Add(c.Checked ? "[x]" : "[ ]");
            if (ImageName(v) is string image) parts.Add(image);
            if (v is ProgressBar p && !p.Indeterminate) parts.Add($"{p.Progress}/{p.Max}");
            if (v is Spinner sp && sp.SelectedItemPosition >= 0) parts.Add($"picked [{sp.SelectedItemPosition}]");
            if (v is Android.Webkit.WebView w) parts.Add(w.Url ?? (w.Html == null ? "" : "html " + w.Html.Length + " chars"));
            if (v is Android.Webkit.WebView js && js.JavascriptInterfaceNames.Count > 0) parts.Add("(js " + string.Join(" ", js.JavascriptInterfaceNames) + ")");
            if (v is Google.Android.Material.Tabs.TabLayout tabs)
                parts.Add(string.Join(" ", Enumerable.Range(0, tabs.TabCount).Select(i => tabs.GetTabAt(i)).Select(tb => tb.IsSelected ? $"[*{tb.Text}]" : $"[{tb.Text}]")));
            if (!v.Enabled) parts.Add("(disabled)");
            if (v.HasOnClickListeners && !(v is Button)) parts.Add("(tap)");
            return string.Join(" ", parts);
        }

        /// <summary>The name of the drawable an image view shows.</summary>
        static string ImageName(View v) => ((v as ImageView)?.Drawable as Android.Graphics.Drawables.ResourceDrawable)?.Name;

        static string Quote(string s) => "\"" + s.Replace("\n", "\\n") + "\"";

        void Print(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var pad = new string(' ', depth * 2);
            bool plainGroup = v.GetType().Namespace == "Android.Widget" && v is ViewGroup && !(v is AdapterView) && v.Id <= 0 && !v.HasOnClickListeners && !(v is RadioGroup);
            if (!plainGroup) sb.AppendLine(pad + Describe(v)); else depth--;
            if (v is AbsListView rows)
                for (int i = 0; i < rows.ChildCount; i++) sb.AppendLine(pad + $"  [{i}] " + RowText(rows.GetChildAt(i)));
            else if (v is AdapterView list && list.RawAdapter != null)
                for (int i = 0; i < list.RawAdapter.Count; i++) sb.AppendLine(pad + $"  [{i}] " + RowText(list.RawAdapter.GetView(i, null, list)));
            else if (v is RecyclerView rv && rv.GetAdapter() != null)
                for (int i = 0; i < rv.GetAdapter().ItemCount; i++) sb.AppendLine(pad + $"  [{i}] " + RowText(rv.BindRow(i).ItemView));
            else if (v is AndroidX.ViewPager.Widget.ViewPager pager) { if (pager.CurrentPageView != null) Print(sb, pager.CurrentPageView, depth + 1); }
            else if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++) Print(sb, g.GetChildAt(i), depth + 1);
        }

        static string RowText(View row)
        {
            var texts = new List<string>();
            void Walk(View v)
            {
                if (v == null || v.Visibility != ViewStates.Visible) return;
                if (v is TextView t && !string.IsNullOrEmpty(t.Text)) texts.Add(t.Text.Replace("\n", " "));
                if (v is ICheckable c) texts.Add(c.Checked ? "[x]" : "[ ]");
                if (v is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) Walk(g.GetChildAt(i));
            }
            Walk(row);
            return string.Join(" | ", texts);
        }

        /// <summary>The view and those in it on screen (a pager's page shown, not the ones made beside it).</summary>
        static IEnumerable<View> Views(View root)
        {
            if (root == null) yield break;
            yield return root;
            if (root is AndroidX.ViewPager.Widget.ViewPager pager) { foreach (var v in Views(pager.CurrentPageView)) yield return v; }
            else if (root is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) foreach (var v in Views(g.GetChildAt(i))) yield return v;
        }

        /// <summary>The views shown: dialogs' first (the last shown first), then overlays, then the activity's.</summary>
        List<View> ShownViews()
        {
            var roots = ActivityThread.Dialogs.Select(d => d.ContentView).Reverse().Concat(WindowManager.Shown(Top).Reverse()).Append(Top?.ContentView).Where(r => r != null);
            return roots.SelectMany(Views).Where(v => v.IsShown).ToList();
        }

        /// <summary>The views a finger reaches: a shown dialog takes the touches (the last shown), else those shown.</summary>
        List<View> TouchableViews()
        {
            var dialog = ActivityThread.Dialogs.LastOrDefault();
            return dialog == null ? ShownViews() : Views(dialog.ContentView).Where(v => v.IsShown).ToList();
        }

        View FindView(string name)
        {
            var all = TouchableViews();
            return all.FirstOrDefault(v => IdName(v.Id) == name) ?? all.FirstOrDefault(v => v is TextView t && t.Text == name) ?? all.FirstOrDefault(v => v.ContentDescription == name) ?? all.FirstOrDefault(v => ImageName(v) == name);
        }

        IEnumerable<IMenuItem> MenuItems(Activity a)
        {
            if (a is AndroidX.AppCompat.App.AppCompatActivity ac && ac.Toolbar != null)
                for (int i = 0; i < ac.Toolbar.Menu.Size(); i++) yield return ac.Toolbar.Menu.GetItem(i);
            if (a is FormsAppCompatActivity) yield break;
            var m = a.OptionsMenu;
            if (m != null) for (int i = 0; i < m.Size(); i++) yield return m.GetItem(i);
        }

        // ---- Forms pages ----

        IEnumerable<XF.Page> FormsPages(FormsAppCompatActivity f)
        {
            var popups = PopupStack();
            if (popups.Count > 0) return new[] { popups.Last() };
            var top = f.TopPage;
            return top == null ? new XF.Page[0] : new[] { top };
        }

        /// <summary>Rg.Plugins.Popup's open popups, when the app uses it.</summary>
        static List<XF.Page> PopupStack()
        {
            var t = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == "Rg.Plugins.Popup").Select(a => a.GetType("Rg.Plugins.Popup.Services.PopupNavigation")).FirstOrDefault(x => x != null);
            var instance = t?.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
            var stack = instance?.GetType().GetProperty("PopupStack")?.GetValue(instance) as IEnumerable;
            return stack?.OfType<XF.Page>().ToList() ?? new List<XF.Page>();
        }

        readonly Dictionary<XF.Element, string> names = new Dictionary<XF.Element, string>();

        /// <summary>x:Name of elements: the fields of the pages (and views) that hold them.</summary>
        void CollectNames(object owner)
        {
            for (var t = owner.GetType(); t != null && t.Assembly != typeof(XF.Element).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(XF.Element).IsAssignableFrom(f.FieldType) && f.GetValue(owner) is XF.Element e && e != owner) names[e] = f.Name;
        }

        string NameOf(XF.Element e) => !string.IsNullOrEmpty(e.AutomationId) ? e.AutomationId : names.TryGetValue(e, out var n) ? n : null;

        static object Prop(object o, string name) { try { return o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(o); } catch { return null; } }

        static string Value(object o)
        {
            switch (o)
            {
                case null: return null;
                case string s: return Quote(s);
                case bool b: return b ? "[x]" : "[ ]";
                case double d: return d.ToString("0.###", CultureInfo.InvariantCulture);
                case XF.ImageSource img: return (img as XF.FileImageSource)?.File ?? img.GetType().Name;
                default: return o is IConvertible ? Convert.ToString(o, CultureInfo.InvariantCulture) : null;
            }
        }

        string Describe(XF.Element e)
        {
            var parts = new List<string> { e.GetType().Name };
            var n = NameOf(e);
            if (n != null) parts.Add("#" + n);
            if (e is XF.Page p && !string.IsNullOrEmpty(p.Title)) parts.Add(Quote(p.Title));
            foreach (var prop in new[] { "Text", "Value", "IsToggled", "Date", "Source", "Progress" })
            {
                var v = Value(Prop(e, prop));
                if (v != null && v != "\"\"") { parts.Add(v); break; }
            }
            // A check box's state, beside its text.
            if (Value(Prop(e, "IsChecked")) is string isChecked) parts.Add(isChecked);
            if (e is XF.Label l && l.Text == null && l.FormattedText != null) parts.Add(Quote(l.FormattedText.ToString()));
            if (e is XF.Entry en && string.IsNullOrEmpty(en.Text) && !string.IsNullOrEmpty(en.Placeholder)) parts.Add("hint " + Quote(en.Placeholder));
            if (e is XF.Picker pk) parts.Add(pk.SelectedIndex >= 0 && pk.SelectedIndex < pk.Items.Count ? Quote(pk.Items[pk.SelectedIndex]) : "(none)");
            if (e is XF.VisualElement ve && !ve.IsEnabled) parts.Add("(disabled)");
            if (e is XF.View view && view.GestureRecognizers.OfType<XF.TapGestureRecognizer>().Any()) parts.Add("(tap" + (view.GestureRecognizers.OfType<XF.TapGestureRecognizer>().All(g => g.NumberOfTapsRequired == 2) ? " x2)" : ")"));
            return string.Join(" ", parts);
        }

        static IEnumerable<XF.Element> Children(XF.Element e)
        {
            switch (e)
            {
                case XF.NavigationPage nav: return nav.CurrentPage == null ? new XF.Element[0] : new[] { nav.CurrentPage };
                case XF.TabbedPage tabs: return tabs.CurrentPage == null ? new XF.Element[0] : new[] { tabs.CurrentPage };
                case XF.CarouselPage car: return car.CurrentPage == null ? new XF.Element[0] : new[] { car.CurrentPage };
                case XF.FlyoutPage fp: return new XF.Element[] { fp.Detail };
                case XF.ListView _: return new XF.Element[0];
                default: return ((XF.IElementController)e).LogicalChildren;
            }
        }

        void Print(StringBuilder sb, XF.Element e, int depth)
        {
            if (e is XF.Page page) CollectNames(page);
            if (e is XF.VisualElement ve && !ve.IsVisible) return;
            var pad = new string(' ', depth * 2);
            bool plainLayout = e.GetType().Namespace == "Xamarin.Forms" && e is XF.Layout && NameOf(e) == null && !(e is XF.View v0 && v0.GestureRecognizers.Count > 0);
            if (!plainLayout) sb.AppendLine(pad + Describe(e)); else depth--;
            if (e is XF.TabbedPage tabs) sb.AppendLine(pad + "  tabs: " + string.Join(" ", tabs.Children.Select(c => c == tabs.CurrentPage ? $"[*{c.Title}]" : $"[{c.Title}]")));
            if (e is XF.Page pg) foreach (var item in pg.ToolbarItems) sb.AppendLine(pad + "  toolbar: [" + item.Text + "]");
            // A chart's series as it plots them: label, number of points, first and last values (each item's YBindingPath).
            if (e is XF.View && Prop(e, "Series") is IEnumerable series)
                foreach (var s in series)
                {
                    var points = (Prop(s, "ItemsSource") as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                    var path = Prop(s, "YBindingPath") as string;
                    sb.AppendLine(pad + $"  series {Quote(Prop(s, "Label") as string ?? "")}: {points.Count} points" +
                        (points.Count > 0 && path != null ? $", first {Value(Prop(points[0], path))}, last {Value(Prop(points[^1], path))}" : ""));
                }
            if (e is XF.ListView list)
            {
                var headers = GroupHeaders(list);
                int i = 0, group = -1;
                foreach (var row in Rows(list))
                {
                    if (row.Group != group && row.Group < headers.Count) sb.AppendLine(pad + "  -- " + headers[group = row.Group]);
                    sb.AppendLine(pad + $"  [{i++}] " + row.Text);
                }
            }
            else if (e is XF.ItemsView items && items.ItemsSource != null) { int i = 0; foreach (var item in items.ItemsSource) sb.AppendLine(pad + $"  [{i++}] " + item); }
            foreach (var c in Children(e)) Print(sb, c, depth + 1);
        }

        /// <summary>The rows of a ListView as its ItemTemplate builds them, with the cell, the item and, in a grouped list, the group's
        /// index and the row's index in it (Group -1 in a plain list).</summary>
        static IEnumerable<(XF.Cell Cell, object Item, string Text, int Group, int InGroup)> Rows(XF.ListView list)
        {
            if (list.ItemsSource == null) yield break;
            if (!list.IsGroupingEnabled)
            {
                int i = 0;
                foreach (var item in list.ItemsSource) { var (cell, text) = Row(list, list.ItemTemplate, item); yield return (cell, item, text, -1, i++); }
                yield break;
            }
            int g = 0;
            foreach (var group in list.ItemsSource)
            {
                int i = 0;
                foreach (var item in group as IEnumerable ?? new object[0]) { var (cell, text) = Row(list, list.ItemTemplate, item); yield return (cell, item, text, g, i++); }
                g++;
            }
        }

        /// <summary>The header line of each group of a grouped ListView: its GroupHeaderTemplate, else its GroupDisplayBinding.</summary>
        static List<string> GroupHeaders(XF.ListView list)
        {
            var headers = new List<string>();
            if (!list.IsGroupingEnabled || list.ItemsSource == null) return headers;
            foreach (var group in list.ItemsSource)
            {
                if (list.GroupHeaderTemplate != null) { headers.Add(Row(list, list.GroupHeaderTemplate, group).Text); continue; }
                var cell = new XF.TextCell();
                if (list.GroupDisplayBinding != null) cell.SetBinding(XF.TextCell.TextProperty, list.GroupDisplayBinding);
                cell.BindingContext = group;
                headers.Add(list.GroupDisplayBinding != null ? cell.Text : group?.ToString());
            }
            return headers;
        }

        static (XF.Cell Cell, string Text) Row(XF.ListView list, XF.DataTemplate template, object item)
        {
            XF.Cell cell = null;
            if (template is XF.DataTemplateSelector sel) template = sel.SelectTemplate(item, list);
            if (template != null) { cell = template.CreateContent() as XF.Cell; if (cell != null) { cell.BindingContext = item; cell.Parent = list; } }
            string text = cell switch
            {
                XF.TextCell tc => string.Join(" | ", new[] { tc.Text, tc.Detail }.Where(s => !string.IsNullOrEmpty(s))),
                XF.SwitchCell sc => sc.Text + " " + (sc.On ? "[x]" : "[ ]"),
                XF.ViewCell vc => string.Join(" | ", Texts(vc.View)),
                _ => item?.ToString(),
            };
            return (cell, text);
        }

        static IEnumerable<string> Texts(XF.Element e)
        {
            if (e == null || e is XF.VisualElement ve && !ve.IsVisible) yield break;
            var t = Value(Prop(e, "Text"));
            if (t != null && t != "\"\"") yield return t.Trim('"');
            foreach (var c in ((XF.IElementController)e).LogicalChildren) foreach (var s in Texts(c)) yield return s;
        }

        IEnumerable<XF.Element> FormsElements(FormsAppCompatActivity f)
        {
            IEnumerable<XF.Element> Walk(XF.Element e)
            {
                if (e is XF.VisualElement ve && !ve.IsVisible) yield break;
                if (e is XF.Page p) CollectNames(p);
                yield return e;
                foreach (var c in Children(e)) foreach (var x in Walk(c)) yield return x;
            }
            return FormsPages(f).SelectMany(Walk).ToList();
        }

        XF.Element FindElement(FormsAppCompatActivity f, string name)
        {
            var all = FormsElements(f).ToList();
            return all.FirstOrDefault(e => e.AutomationId == name) ?? all.FirstOrDefault(e => names.TryGetValue(e, out var n) && n == name)
                ?? all.FirstOrDefault(e => Prop(e, "Text") as string == name) ?? (XF.Element)all.OfType<XF.Page>().FirstOrDefault(p => p.Title == name)
                ?? all.OfType<XF.Image>().FirstOrDefault(i => Value(i.Source) == name);
        }
    }
}
