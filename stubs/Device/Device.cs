// Stand-in for the Android device: does the host's part (starts the app from its manifest and
// attributes), takes one command a line and prints the screen as text after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
    public class Device
    {
        readonly TextWriter output;

        public Device(TextWriter output)
        {
            this.output = output;
            AndroidHost.Logged = s => output.WriteLine("* " + s);
        }

        public static string AppDirectory
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (dir != null && !Directory.Exists(System.IO.Path.Combine(dir, "SybeLor.Droid"))) dir = System.IO.Path.GetDirectoryName(dir);
                if (dir == null) throw new DirectoryNotFoundException("SybeLor.Droid not found above " + AppDomain.CurrentDomain.BaseDirectory);
                return System.IO.Path.Combine(dir, "SybeLor.Droid");
            }
        }

        /// <summary>Creates the Application and starts the launcher activity, as the phone does at a tap on the app's icon.</summary>
        public string Launch()
        {
            AndroidHost.Reset();
            AndroidHost.Start(typeof(SybeLor.Droid.SelmetraApplication).Assembly, AppDirectory);
            AndroidHost.StartActivity(AndroidHost.Application, new Intent(AndroidHost.Application, AndroidHost.LauncherActivity));
            AndroidHost.RunUntilIdle();
            return Screen();
        }

        public static int Main(string[] args)
        {
            var device = new Device(Console.Out);
            Console.Write(device.Launch());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") break;
                Console.Write(device.Execute(line));
            }
            return 0;
        }

        /// <summary>Runs one command, lets the main queue settle, and answers the screen.</summary>
        public string Execute(string line)
        {
            var parts = line.Split(new[] { ' ' }, 3);
            string verb = parts[0], arg = parts.Length > 1 ? parts[1] : "", rest = parts.Length > 2 ? parts[2] : "";
            string problem = null;
            AndroidHost.Run(() => problem = Do(verb, arg, rest, line));
            if (problem != null) output.WriteLine("! " + problem);
            AndroidHost.RunUntilIdle();
            return Screen();
        }

        string Do(string verb, string arg, string rest, string line)
        {
            var top = AndroidHost.Top;
            var dialog = AndroidHost.Dialogs.LastOrDefault(d => d.Owner == top);
            switch (verb)
            {
                case "screen": return null;
                case "offline": AndroidHost.Online = false; return null;
                case "online": AndroidHost.Online = true; return null;
                case "push":
                    var push = new Intent(Gcm.Client.Constants.IntentFromGcmMessage);
                    push.PutExtra("message", line.Substring(5));
                    AndroidHost.Application.SendBroadcast(push);
                    return null;
                case "notification":
                    if (AndroidHost.Notifications.Count == 0) return "no notification";
                    var n = AndroidHost.Notifications.Last();
                    if (n.Value.AutoCancel) AndroidHost.Notifications.Remove(n.Key);
                    if (n.Value.ContentIntent != null) n.Value.ContentIntent.Send();
                    return null;
            }
            if (top == null) return "no activity is running";
            if (dialog != null && (verb == "up" || verb == "menu" || verb == "search")) return "a dialog is open";
            switch (verb)
            {
                case "rotate": AndroidHost.Rotate(); return null;
                case "back":
                    if (dialog != null) { if (dialog.Cancelable) dialog.Cancel(); return null; }
                    top.OnBackPressed();
                    return null;
                case "up":
                    top.SelectMenuItem(new Android.Views.MenuItem { ItemId = Android.Resource.Id.Home });
                    return null;
                case "menu":
                    var item = top.OptionsMenu.Items.FirstOrDefault(i => AndroidHost.IdName(i.ItemId) == arg);
                    if (item == null) return "no menu item " + arg;
                    if (!item.Enabled) return "menu item " + arg + " is disabled";
                    top.SelectMenuItem(item);
                    return null;
                case "search":
                    var searchItem = top.OptionsMenu.Items.FirstOrDefault(i => i.ActionView is SearchView);
                    if (searchItem == null) return "no search box";
                    searchItem.ExpandActionView();
                    ((SearchView)searchItem.ActionView).SetQuery(line.Length > 7 ? line.Substring(7) : "", false);
                    return null;
                case "row":
                    var list = Visible(Root(top, dialog)).OfType<ListView>().LastOrDefault();
                    int row;
                    if (list == null || list.Adapter == null) return "no list";
                    if (!int.TryParse(arg, out row) || row < 0 || row >= list.Adapter.Count) return "no row " + arg;
                    list.PerformItemClick(row);
                    return null;
                case "page":
                    var pager = Visible(Root(top, dialog)).OfType<ViewPager>().FirstOrDefault();
                    if (pager == null) return "no pager";
                    pager.CurrentItem = int.Parse(arg);
                    return null;
                case "dialog":
                    if (dialog == null) return "no dialog";
                    if (arg == "ok") return Tap(dialog.ContentView, "android:Button1");
                    if (arg == "cancel")
                    {
                        if (Find(dialog.ContentView, "android:Button2") != null) return Tap(dialog.ContentView, "android:Button2");
                        dialog.Cancel();
                        return null;
                    }
                    return Tap(dialog.ContentView, arg);
            }
            var root = Root(top, dialog);
            var view = Find(root, arg);
            int nth;
            if (verb == "tap" && int.TryParse(rest, out nth))
            {
                view = Visible(root).Where(v => AndroidHost.IdName(v.Id) == arg).Skip(nth - 1).FirstOrDefault();
                return view == null ? "no view " + arg + " " + rest : TapView(view, arg);
            }
            if (view == null) return "no view " + arg;
            switch (verb)
            {
                case "tap": return Tap(root, arg);
                case "type":
                    var edit = view as EditText;
                    if (edit == null) return arg + " is no text field";
                    edit.DispatchTouch(new MotionEvent(MotionEventActions.Down, new PointF(0, 0)));
                    edit.Text = rest;
                    return null;
                case "done":
                    var text = view as TextView;
                    if (text == null) return arg + " is no text field";
                    text.OnEditorAction(Android.Views.InputMethods.ImeAction.Done);
                    return null;
                case "select":
                    var spinner = view as Spinner;
                    if (spinner == null) return arg + " is no spinner";
                    spinner.SetSelection(int.Parse(rest));
                    return null;
                case "pinch":
                    float factor = float.Parse(rest, CultureInfo.InvariantCulture);
                    view.DispatchTouch(new MotionEvent(MotionEventActions.Down, new PointF(400, 900)));
                    view.DispatchTouch(new MotionEvent(MotionEventActions.PointerDown | (MotionEventActions)(1 << 8), new PointF(400, 900), new PointF(600, 900)));
                    view.DispatchTouch(new MotionEvent(MotionEventActions.Move, new PointF(400, 900), new PointF(400 + 200 * factor, 900)));
                    view.DispatchTouch(new MotionEvent(MotionEventActions.PointerUp | (MotionEventActions)(1 << 8), new PointF(400, 900), new PointF(400 + 200 * factor, 900)));
                    view.DispatchTouch(new MotionEvent(MotionEventActions.Up, new PointF(400, 900)));
                    return null;
            }
            return "unknown command " + verb;
        }

        static View Root(Activity top, Dialog dialog)
        {
            return dialog != null && dialog.ContentView != null ? dialog.ContentView : top.ContentView;
        }

        static string Tap(View root, string id)
        {
            var view = Find(root, id);
            return view == null ? "no view " + id : TapView(view, id);
        }

        /// <summary>As a touch does: the view, or the nearest parent that takes clicks, gets the tap.</summary>
        static string TapView(View view, string id)
        {
            while (view.Parent != null && !view.Clickable && !(view is CompoundButton)) view = view.Parent;
            if (!view.Enabled) return id + " is disabled";
            if (!view.PerformClick()) return id + " does nothing when tapped";
            return null;
        }

        static View Find(View root, string id)
        {
            return root == null ? null : Visible(root).FirstOrDefault(v => AndroidHost.IdName(v.Id) == id);
        }

        static IEnumerable<View> Visible(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            var g = v as ViewGroup;
            if (g != null)
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var c in Visible(g.GetChildAt(i))) yield return c;
        }

        // ---- the screen ---------------------------------------------------------------------

        public string Screen()
        {
            var sb = new StringBuilder();
            var top = AndroidHost.Top;
            if (top == null) return "== (no activity: the app is closed)\n";
            sb.Append("== ").Append(top.GetType().Name);
            var bar = top.ActionBar;
            if (bar.IsShowing)
            {
                var title = bar.ShowCustom && bar.CustomView != null ? Texts(bar.CustomView) : top.Title;
                sb.Append(" | ").Append(title);
                var home = bar.HomeIndicator ?? (bar.HomeAsUp ? "up" : null);
                if (home != null) sb.Append(" [").Append(home).Append("]");
            }
            else sb.Append(" | (no action bar)");
            if (AndroidHost.KeyboardShown) sb.Append(" | keyboard");
            sb.AppendLine();
            var items = top.OptionsMenu.Items;
            if (items.Count > 0)
                sb.Append("   menu: ").AppendLine(string.Join(", ", items.Select(i => AndroidHost.IdName(i.ItemId)
                    + (i.Enabled ? "" : " (disabled)") + (i.ActionView is SearchView && i.Expanded ? " \"" + ((SearchView)i.ActionView).Query + "\"" : ""))));
            Describe(top.ContentView, sb, 1);
            foreach (var d in AndroidHost.Dialogs.Where(d => d.Owner == top))
            {
                sb.AppendLine("-- dialog" + (d.Cancelable ? "" : " (not cancelable)"));
                Describe(d.ContentView, sb, 1);
            }
            foreach (var n in AndroidHost.Notifications)
                sb.AppendLine("-- notification " + n.Key + ": " + n.Value);
            return sb.ToString();
        }

        static void Describe(View v, StringBuilder sb, int depth)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            var id = AndroidHost.IdName(v.Id);
            var line = Line(v);
            bool shown = line != null || (id != null && v.Clickable);
            if (shown) sb.Append(new string(' ', depth * 2)).Append(id != null ? id + ": " : "").AppendLine(line ?? "(tappable)");
            var g = v as ViewGroup;
            if (g == null || v is ListView || v is Spinner || v is WebView) return;
            for (int i = 0; i < g.ChildCount; i++) Describe(g.GetChildAt(i), sb, shown ? depth + 1 : depth);
        }

        /// <summary>The one line a view shows, or null for a plain container.</summary>
        static string Line(View v)
        {
            var state = (v.Enabled ? "" : " (disabled)");
            var list = v as ListView;
            if (list != null)
            {
                if (list.Adapter == null) return "list (loading)";
                var rows = Enumerable.Range(0, list.Adapter.Count).Select(i => "\n        row " + i + ": " + Texts(list.Adapter.GetView(i, null, list)));
                return "list of " + list.Adapter.Count + string.Concat(rows);
            }
            var spinner = v as Spinner;
            if (spinner != null) return "spinner: " + ((View)spinner).Describe() + state;
            var pager = v as ViewPager;
            if (pager != null) return pager.Adapter == null ? "pager (empty)" : "page " + (pager.CurrentItem + 1) + " of " + pager.Adapter.Count;
            var web = v as WebView;
            if (web != null) return "web page " + web.Url;
            var check = v as CompoundButton;
            if (check != null) return (check.Checked ? "[x] " : "[ ] ") + check.Text + state;
            var edit = v as EditText;
            if (edit != null) return "\"" + edit.Text + "\"" + (string.IsNullOrEmpty(edit.Hint) || edit.Text.Length > 0 ? "" : " (hint: " + edit.Hint + ")") + (edit.Error != null ? " (error: " + edit.Error + ")" : "") + state;
            var text = v as TextView;
            if (text != null) return (v is Button ? "[" + Styled(text) + "]" : Styled(text)) + state;
            var image = v as ImageView;
            if (image != null || !(v is ViewGroup))
            {
                var canvas = new Canvas();
                v.Draw(canvas);
                var drawn = canvas.Drawn.ToString();
                var parts = new List<string>();
                if (image != null && image.ImageName != null) parts.Add("image " + image.ImageName);
                if (drawn.Length > 0) parts.Add(drawn);
                if (canvas.ScaleFactor != 1f) parts.Add("zoom x" + canvas.ScaleFactor.ToString("0.0#", CultureInfo.InvariantCulture));
                if (v.BackgroundName != null) parts.Add("background " + v.BackgroundName);
                return parts.Count == 0 ? null : string.Join(", ", parts) + state;
            }
            return null;
        }

        /// <summary>Text with its bullet spans shown as bullets.</summary>
        static string Styled(TextView t)
        {
            var s = t.TextFormatted as SpannableString;
            var text = t.Text;
            if (s != null)
                foreach (var span in s.Spans.Where(x => x.Item1 is BulletSpan).OrderByDescending(x => x.Item2))
                    text = text.Insert(span.Item2, "• ");
            text = text.Replace("\n", " / ");
            return t.AllCaps ? text.ToUpper() : text;
        }

        static string Texts(View v)
        {
            return string.Join(" | ", Visible(v).Select(Line).Where(l => !string.IsNullOrEmpty(l)));
        }
    }
}
