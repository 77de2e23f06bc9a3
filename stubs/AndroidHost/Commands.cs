// The host's commands: what a finger, the keyboard and the back and menu keys do to the app on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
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
        string Run(string line)
        {
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var verb = words[0].ToLowerInvariant();
            var target = words.Length > 1 ? words[1] : null;
            string rest = words.Length > 2 ? words[2] : "";
            if (verb == "type" && target != null) rest = line.Substring(line.IndexOf(target, line.IndexOf(' ')) + target.Length).TrimStart();
            // A tap or menu target is the rest of the line: texts may hold spaces.
            else if (target != null) target = line.Substring(line.IndexOf(' ')).Trim();
            switch (verb)
            {
                case "screen": return null;
                case "back": ActivityThread.Back(); return null;
                case "tap": case "doubletap": case "longtap": return target == null ? "tap what?" : Tap(target, verb);
                case "type": return target == null ? "type into what?" : TypeText(target, rest);
                case "menu": return target == null ? "which menu item?" : Menu(target);
                case "shortcut": return Shortcut(target);
                case "push": return target == null ? "push KEY=VALUE ..." : Push(target);
                case "pull": return target == null ? "pull what?" : Pull(target);
                default: return "unknown command: " + verb + "\n" + Help;
            }
        }

        string Tap(string target, string kind)
        {
            // The Nth posted notification listed: a tap sends its content intent (and removes it, when it cancels itself).
            if (target.StartsWith("notification:") && int.TryParse(target.Substring(13), out var nth))
            {
                KeyValuePair<(string, int), Notification> posted = default;
                lock (NotificationManager.Posted) if (nth >= 0 && nth < NotificationManager.Posted.Count) posted = NotificationManager.Posted.GetAt(nth);
                var n = posted.Value;
                if (n == null) return "no notification " + nth;
                if ((n.Flags & NotificationFlags.AutoCancel) != 0) lock (NotificationManager.Posted) NotificationManager.Posted.Remove(posted.Key);
                n.ContentIntent?.Send();
                return null;
            }
            var dialog = ActivityThread.Dialogs.LastOrDefault() as AlertDialog;
            if (dialog != null)
            {
                var button = dialog.ButtonTexts.FirstOrDefault(b => string.Equals(b.Value, target, StringComparison.OrdinalIgnoreCase));
                if (button.Value != null) { dialog.Click(button.Key); return null; }
                int index = dialog.Items?.ToList().IndexOf(target) ?? -1;
                if (index < 0 && int.TryParse(target, out var n) && dialog.Items != null && n < dialog.Items.Count) index = n;
                if (index >= 0) { dialog.Click(index); return null; }
            }
            var a = Top;
            // A shown dialog takes the touches: the views under it (a Forms page's too) get none.
            if (a is FormsAppCompatActivity f && f.FormsApplication != null && ActivityThread.Dialogs.Count == 0) return TapForms(f, target, kind);
            var (view, row) = Split(target);
            var v = FindView(view);
            var tab = v == null ? TabNamed(view) : null;
            if (tab != null) { tab.Select(); return null; }
            if (v == null && row < 0)
            {
                // A list row shown with this text (or one of its parts).
                var lists = TouchableViews();
                foreach (var list in lists)
                    for (int i = 0; i < RowCount(list); i++)
                    {
                        var text = RowText(RowView(list, i));
                        if (text == target || text.Split(" | ").Contains(target)) return TapRow(list, i, kind);
                    }
            }
            if (v == null) return "no view " + view + (ActivityThread.Dialogs.Count > 0 ? " in the dialog shown" : "");
            // ID:N of a view that each row of a list holds: the one in row N (of an image shown more than once: the Nth).
            if (row >= 0 && !(v is AdapterView || v is RecyclerView))
            {
                v = TouchableViews().Where(x => IdName(x.Id) == view || ImageName(x) == view).ElementAtOrDefault(row);
                if (v == null) return "no " + view + " in row " + row;
                row = -1;
            }
            if (!v.Enabled) return view + " is disabled";
            if (row >= 0) return row < RowCount(v) ? TapRow(v, row, kind) : "no row " + row + " in " + view;
            if (v is Google.Android.Material.Tabs.TabLayout) return "tap a tab by its text: tap TABTEXT";
            if (v is Spinner) return "choose with: type " + view + " ROW";
            // A view that takes no taps passes them on to the views around it, as a touch does.
            // A row's view that takes none gives it to its row, which the list's item listeners get.
            for (var x = v; x != null; x = x.Parent as View)
            {
                if (x.Parent is AbsListView rows) return TapRow(rows, Enumerable.Range(0, rows.ChildCount).First(i => rows.GetChildAt(i) == x), kind);
                if (kind == "longtap" ? x.PerformLongClick() : x.PerformClick()) return null;
            }
            return "nothing happens on a " + (kind == "longtap" ? "long tap" : "tap") + " of " + view;
        }

        static int RowCount(View v) => v is AbsListView rows ? rows.ChildCount : v is AdapterView list && list.RawAdapter != null ? list.RawAdapter.Count : v is RecyclerView rv && rv.GetAdapter() != null ? rv.GetAdapter().ItemCount : 0;

        static View RowView(View v, int row) => v is AbsListView rows ? rows.GetChildAt(row) : v is AdapterView list ? list.RawAdapter.GetView(row, null, list) : ((RecyclerView)v).BindRow(row).ItemView;

        static string TapRow(View v, int row, string kind)
        {
            var rowView = RowView(v, row);
            if (v is AdapterView list)
            {
                // A row that listens for its own taps takes them, as on a device; else the list's item listeners get them.
                // The list's positions count its header rows first.
                var position = row + ((list as ListView)?.HeaderViewsCount ?? 0);
                if (kind == "longtap") { TouchDown(list); if (!rowView.PerformLongClick()) list.PerformItemLongClick(rowView, position, list.RawAdapter.GetItemId(row)); }
                else if (rowView.HasOnClickListeners) rowView.PerformClick(); else list.PerformItemClick(rowView, position, list.RawAdapter.GetItemId(row));
            }
            else if (kind == "longtap") rowView.PerformLongClick(); else rowView.PerformClick();
            return null;
        }

        /// <summary>A finger going down on the view: the view groups above it see the touch first, outermost first.</summary>
        static void TouchDown(View v)
        {
            var down = MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, 0);
            var groups = new List<ViewGroup>();
            for (var p = v.Parent as ViewGroup; p != null; p = p.Parent as ViewGroup) groups.Insert(0, p);
            foreach (var g in groups) g.OnInterceptTouchEvent(down);
        }

        /// <summary>A finger pulling down from the view's top to its bottom, then let go (pull to refresh): the view takes the
        /// touch, else the first view around it that does.</summary>
        string Pull(string target)
        {
            var v = FindView(target);
            if (v == null) return "no view " + target;
            for (var x = v; x != null; x = x.Parent as View)
                if (x.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, x.Width / 2f, 0, 0)))
                {
                    x.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, x.Width / 2f, x.Height, 0));
                    x.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, x.Width / 2f, x.Height, 0));
                    return null;
                }
            return "nothing happens on a pull of " + target;
        }

        /// <summary>A tab of a tab layout on screen, by its text.</summary>
        Google.Android.Material.Tabs.TabLayout.Tab TabNamed(string text)
        {
            return TouchableViews().OfType<Google.Android.Material.Tabs.TabLayout>()
                .SelectMany(t => Enumerable.Range(0, t.TabCount).Select(t.GetTabAt)).FirstOrDefault(t => t.Text == text);
        }

        static (string, int) Split(string target)
        {
            int i = target.LastIndexOf(':');
            return i > 0 && int.TryParse(target.Substring(i + 1), out var row) ? (target.Substring(0, i), row) : (target, -1);
        }

        string TapForms(FormsAppCompatActivity f, string target, string kind)
        {
            var (name, row) = Split(target);
            var e = FindElement(f, name);
            if (e == null && row < 0)
            {
                foreach (var list in FormsElements(f).OfType<XF.ListView>())
                {
                    int i = 0;
                    foreach (var r in Rows(list))
                    {
                        if (r.Text == target || r.Text.Split(" | ").Contains(target))
                        {
                            // A control of the row with this text (a button in it) takes the tap; else the row does.
                            var control = (r.Cell as XF.ViewCell)?.View is XF.View cellView ? Descendants(cellView).FirstOrDefault(x => Prop(x, "Text") as string == target) : null;
                            var result = control == null ? "nothing happens" : TapElement(control, target, kind);
                            return result != null && result.StartsWith("nothing happens") ? TapRow(list, i, r) : result;
                        }
                        i++;
                    }
                }
                var tab = FormsElements(f).OfType<XF.TabbedPage>().SelectMany(t => t.Children.Select(c => (t, c))).FirstOrDefault(x => x.c.Title == target);
                if (tab.t != null) { tab.t.CurrentPage = tab.c; return null; }
                return "nothing named " + target;
            }
            if (e == null) return "nothing named " + name;
            if (e is XF.VisualElement ve && !ve.IsEnabled) return name + " is disabled";
            if (row >= 0)
            {
                if (e is XF.ListView lv) { var r = Rows(lv).ElementAtOrDefault(row); return r.Text == null ? "no row " + row : TapRow(lv, row, r); }
                if (e is XF.SelectableItemsView sv && sv.ItemsSource != null) { sv.SelectedItem = sv.ItemsSource.Cast<object>().ElementAtOrDefault(row); return null; }
                return name + " has no rows";
            }
            return TapElement(e, name, kind);
        }

        static IEnumerable<XF.Element> Descendants(XF.Element e) => ((XF.IElementController)e).LogicalChildren.SelectMany(c => Descendants(c).Prepend(c));

        string TapElement(XF.Element e, string name, string kind)
        {
            if (e is XF.VisualElement ve && !ve.IsEnabled) return name + " is disabled";
            if (kind == "longtap") return "Xamarin.Forms has no long tap on " + name;
            int taps = kind == "doubletap" ? 2 : 1;
            if (e is XF.View v)
            {
                var recognizers = v.GestureRecognizers.OfType<XF.TapGestureRecognizer>().Where(g => g.NumberOfTapsRequired == taps).ToList();
                foreach (var g in recognizers) g.SendTapped(v);
                if (recognizers.Count > 0 && !(e is XF.Button)) return null;
            }
            switch (e)
            {
                case XF.Button b: b.SendClicked(); if (taps == 2) b.SendClicked(); return null;
                case XF.ImageButton ib: ib.SendClicked(); return null;
                // A touch gives an entry or editor focus, as the keyboard comes up.
                case XF.InputView input: input.Focus(); return null;
                case XF.Switch s: s.IsToggled = !s.IsToggled; return null;
                case XF.CheckBox c: c.IsChecked = !c.IsChecked; return null;
                case XF.Page p when p.Parent is XF.TabbedPage t: t.CurrentPage = p; return null;
            }
            foreach (var prop in new[] { "IsChecked", "IsToggled" })
            {
                var pi = e.GetType().GetProperty(prop);
                if (pi?.PropertyType == typeof(bool) && pi.CanWrite) { pi.SetValue(e, !(bool)pi.GetValue(e)); return null; }
                if (pi?.PropertyType == typeof(bool?) && pi.CanWrite) { pi.SetValue(e, !((bool?)pi.GetValue(e) ?? false)); return null; }
            }
            var clicked = e.GetType().GetMethod("SendClicked", System.Type.EmptyTypes) ?? e.GetType().GetMethod("OnClicked", System.Type.EmptyTypes);
            if (clicked != null) { clicked.Invoke(e, null); return null; }
            // What the element itself doesn't take goes to the recognizers of the views around it, as a touch does.
            for (var p = e.Parent as XF.View; p != null; p = p.Parent as XF.View)
            {
                var around = p.GestureRecognizers.OfType<XF.TapGestureRecognizer>().Where(g => g.NumberOfTapsRequired == taps).ToList();
                foreach (var g in around) g.SendTapped(p);
                if (around.Count > 0) return null;
            }
            return "nothing happens on a tap of " + name;
        }

        static string TapRow(XF.ListView list, int index, (XF.Cell Cell, object Item, string Text, int Group, int InGroup) row)
        {
            list.SelectedItem = row.Item;
            if (row.Group >= 0) list.NotifyRowTapped(row.Group, row.InGroup, row.Cell); else list.NotifyRowTapped(index, row.Cell);
            return null;
        }

        string TypeText(string target, string text)
        {
            var a = Top;
            if (a is FormsAppCompatActivity f && f.FormsApplication != null)
            {
                var e = FindElement(f, target);
                if (e == null) return "nothing named " + target;
                if (e is XF.VisualElement ve && !ve.IsEnabled) return target + " is disabled";
                switch (e)
                {
                    case XF.SearchBar sb: sb.Text = text; ((XF.ISearchBarController)sb).OnSearchButtonPressed(); return null;
                    // As a keyboard does, an entry takes no more than its MaxLength characters.
                    case XF.InputView input: input.Text = text.Length > input.MaxLength ? text.Substring(0, input.MaxLength) : text; if (input is XF.Entry en) en.SendCompleted(); return null;
                    case XF.Picker pk: var i = pk.Items.IndexOf(text); pk.SelectedIndex = i >= 0 ? i : int.TryParse(text, out var n) ? n : -1; return null;
                    case XF.Slider sl: sl.Value = double.Parse(text, CultureInfo.InvariantCulture); return null;
                    case XF.Stepper st: st.Value = double.Parse(text, CultureInfo.InvariantCulture); return null;
                    case XF.DatePicker dp: dp.Date = DateTime.Parse(text, CultureInfo.InvariantCulture); return null;
                }
                foreach (var prop in new[] { "Text", "Value" })
                {
                    var pi = e.GetType().GetProperty(prop);
                    if (pi == null || !pi.CanWrite) continue;
                    var t = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                    pi.SetValue(e, t == typeof(object) || t == typeof(string) ? text : Convert.ChangeType(text, t, CultureInfo.InvariantCulture));
                    return null;
                }
                return "can't type into " + target;
            }
            var v = FindView(target);
            // "dialog": the shown dialog's only text box (one with no id or hint to name it by).
            if (v == null && target == "dialog")
            {
                var boxes = Views(ActivityThread.Dialogs.LastOrDefault()?.ContentView).OfType<EditText>().Where(x => x.IsShown).ToList();
                if (boxes.Count != 1) return boxes.Count == 0 ? "no text box in a dialog" : "the dialog has more than one text box: type ID TEXT";
                v = boxes[0];
            }
            if (v == null) return "no view " + target;
            if (!v.Enabled) return target + " is disabled";
            switch (v)
            {
                case SearchView s: s.SetQuery(text, true); return null;
                case Spinner sp: var idx = int.TryParse(text, out var r) ? r : Enumerable.Range(0, sp.Count).FirstOrDefault(k => sp.GetItemAtPosition(k)?.ToString() == text); sp.SetSelection(idx); return null;
                case TextView tv: tv.RequestFocus(); tv.Text = text; return null;
            }
            return "can't type into " + target;
        }

        /// <summary>The launcher's shortcuts of the app (dynamic, then pinned): listed, or one started by its number or label, as a tap on it does.</summary>
        static string Shortcut(string target)
        {
            var manager = (Android.Content.PM.ShortcutManager)Application.Context.GetSystemService(Android.Content.Context.ShortcutService);
            var all = manager.DynamicShortcuts.Select(s => (s, "")).Concat(manager.PinnedShortcuts.Select(s => (s, " (pinned)"))).ToList();
            if (target == null) return all.Count == 0 ? "no shortcuts" : string.Join("\n", all.Select((x, i) => $"shortcut {i}: {x.s.ShortLabel}{x.Item2}"));
            var shortcut = int.TryParse(target, out var n) && n >= 0 && n < all.Count ? all[n].s : all.Select(x => x.s).FirstOrDefault(s => s.ShortLabel == target);
            if (shortcut == null) return "no shortcut " + target;
            foreach (var intent in shortcut.Intents) Application.Context.StartActivity(new Android.Content.Intent(intent).AddFlags(Android.Content.ActivityFlags.NewTask));
            return null;
        }

        /// <summary>A data message pushed to the device (KEY=VALUE pairs, a value running to the next KEY=): Firebase Messaging
        /// hands it to the app's messaging service, as when a sender pushes it.</summary>
        static string Push(string pairs)
        {
            var messaging = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("Firebase.Messaging.FirebaseMessaging")).FirstOrDefault(t => t != null);
            if (messaging == null) return "the app takes no push messages (no Firebase Messaging)";
            var data = System.Text.RegularExpressions.Regex.Matches(pairs, @"(\S+?)=(.*?)(?=\s+\S+?=|$)").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            messaging.GetMethod("Deliver").Invoke(null, new object[] { data });
            return null;
        }

        /// <summary>The shown web view's page script calling window.NAME.METHOD(ARGS) (arguments split by spaces, the last one
        /// running to the end): what the app's method returns.</summary>
        string Js(string call)
        {
            var web = OnUi(() => ShownViews().OfType<Android.Webkit.WebView>().LastOrDefault(w => w.JavascriptInterfaceNames.Count > 0));
            if (web == null) return "no web view with a JavaScript interface shown";
            var words = call.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var name = words.Length > 0 ? words[0].Split('.') : new string[0];
            var method = name.Length == 2 ? web.JavascriptMethod(name[0], name[1]) : null;
            if (method == null) return "js NAME.METHOD ARGS, NAME one of: " + string.Join(" ", web.JavascriptInterfaceNames);
            int count = method.GetParameters().Length;
            var args = count == 0 ? new string[0] : (words.Length > 1 ? words[1] : "").Split(' ', count, StringSplitOptions.RemoveEmptyEntries);
            if (args.Length != count) return words[0] + " takes " + count + " argument(s)";
            var result = web.CallJavascriptInterface(name[0], name[1], args);
            return "js: " + (method.ReturnType == typeof(void) ? "undefined" : result?.ToString() ?? "null");
        }

        string Menu(string target)
        {
            var a = Top;
            if (a is FormsAppCompatActivity f && f.FormsApplication != null)
            {
                var item = FormsPages(f).SelectMany(p => Enumerable.Repeat(p, 1).Concat(FormsElements(f).OfType<XF.Page>())).SelectMany(p => p.ToolbarItems).FirstOrDefault(t => t.Text == target || t.AutomationId == target);
                if (item == null) return "no toolbar item " + target;
                ((XF.IMenuItemController)item).Activate();
                return null;
            }
            var mi = MenuItems(a).FirstOrDefault(i => IdName(i.ItemId) == target || (i as MenuItem)?.Title == target);
            if (mi == null) return "no menu item " + target;
            if (!mi.IsEnabled) return target + " is disabled";
            if (a is AndroidX.AppCompat.App.AppCompatActivity ac && ac.Toolbar != null && ac.Toolbar.Menu.FindItem(mi.ItemId) == mi) { ac.Toolbar.PerformMenuItemClick(mi); return null; }
            a.OnMenuItemSelected(0, mi);
            return null;
        }
    }
}
