// Stand-in for Android.Runtime, plus the host's part of Android: the main-thread queue, the app's
// resources, activities, services, receivers and notifications.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Resources = Android.Content.Res.Resources;

[assembly: InternalsVisibleTo("Device")]
[assembly: InternalsVisibleTo("Services")]
[assembly: InternalsVisibleTo("SybeLor.Tests")]

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            // A plain C# cast that throws InvalidCastException when the object's type lacks
            // TResult, whereas Xamarin's JavaCast can convert through the Java peer.
            return (TResult)(object)instance;
        }
    }

    public static class ResourceIdManager
    {
        static bool updated;

        /// <summary>Lets the app's Resource class hand its ids to the libraries, once.</summary>
        public static void UpdateIdValues()
        {
            if (updated || AndroidHost.ResourceClass == null) return;
            updated = true;
            var m = AndroidHost.ResourceClass.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static);
            if (m != null) m.Invoke(null, null);
        }
    }

    /// <summary>
    /// The main thread's SynchronizationContext, like Xamarin's: posts go to the main queue, and
    /// outstanding operations (async void methods, BackgroundWorker) are counted.
    /// </summary>
    sealed class MainSynchronizationContext : SynchronizationContext
    {
        internal int Outstanding;

        public override void Post(SendOrPostCallback d, object state) { AndroidHost.Post(() => d(state)); }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (AndroidHost.IsMainThread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                AndroidHost.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }

        public override void OperationStarted() { Interlocked.Increment(ref Outstanding); }
        public override void OperationCompleted() { Interlocked.Decrement(ref Outstanding); }
        public override SynchronizationContext CreateCopy() { return this; }
    }

    public static class AndroidHost
    {
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly MainSynchronizationContext context = new MainSynchronizationContext();
        static Thread mainThread;

        internal static string AppDirectory;
        internal static Assembly AppAssembly;
        internal static Type ResourceClass;
        internal static string PackageName;
        internal static Application Application;
        internal static readonly List<Activity> Activities = new List<Activity>();
        internal static readonly Dictionary<Type, Service> Services = new Dictionary<Type, Service>();
        internal static readonly List<KeyValuePair<string, Type>> Receivers = new List<KeyValuePair<string, Type>>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly SortedDictionary<int, Notification> Notifications = new SortedDictionary<int, Notification>();
        internal static bool Online = true;
        internal static bool KeyboardShown;
        internal static bool Landscape;
        internal static Action<string> Logged = s => Console.WriteLine("* " + s);

        internal static bool IsMainThread { get { return Thread.CurrentThread == mainThread; } }

        internal static void Log(string text) { Logged(text); }

        internal static void Post(Action action)
        {
            lock (queue) { queue.Enqueue(action); Monitor.PulseAll(queue); }
        }

        /// <summary>Makes the calling thread Android's main thread.</summary>
        internal static void BecomeMainThread()
        {
            mainThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>
        /// Runs posted work until the queue has stayed empty, with no outstanding operation, for
        /// quietMs (or until maxMs have passed).
        /// </summary>
        internal static void RunUntilIdle(int quietMs = 250, int maxMs = 30000)
        {
            var start = DateTime.UtcNow;
            var quietSince = DateTime.UtcNow;
            while ((DateTime.UtcNow - start).TotalMilliseconds < maxMs)
            {
                Action next = null;
                lock (queue)
                {
                    if (queue.Count == 0) Monitor.Wait(queue, 20);
                    if (queue.Count > 0) next = queue.Dequeue();
                }
                if (next != null)
                {
                    Run(next);
                    quietSince = DateTime.UtcNow;
                }
                else if (context.Outstanding > 0)
                    quietSince = DateTime.UtcNow;
                else if ((DateTime.UtcNow - quietSince).TotalMilliseconds >= quietMs)
                    return;
            }
        }

        internal static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Log("uncaught exception: " + e); }
        }

        // ---- resources -------------------------------------------------------------------

        static Dictionary<int, KeyValuePair<string, string>> names;
        static Dictionary<string, string> strings;
        static Dictionary<string, string[]> arrays;

        static void LoadNames()
        {
            if (names != null) return;
            names = new Dictionary<int, KeyValuePair<string, string>>();
            foreach (var (owner, prefix) in new[] { (ResourceClass, ""), (typeof(Android.Resource), "android:") })
            {
                if (owner == null) continue;
                foreach (var nested in owner.GetNestedTypes())
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (f.FieldType == typeof(int))
                            names[(int)f.GetValue(null)] = new KeyValuePair<string, string>(nested.Name.ToLowerInvariant(), prefix + f.Name);
            }
        }

        /// <summary>The resource's type (layout, id, string ...) and name; android ids start with "android:".</summary>
        internal static KeyValuePair<string, string> ResourceName(int id)
        {
            LoadNames();
            KeyValuePair<string, string> n;
            if (!names.TryGetValue(id, out n)) throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return n;
        }

        internal static string IdName(int id)
        {
            LoadNames();
            KeyValuePair<string, string> n;
            return id != 0 && names.TryGetValue(id, out n) ? n.Value : null;
        }

        /// <summary>Resolves "@+id/x", "@id/x", "@android:id/list", "@string/x" and the like.</summary>
        internal static int ResolveReference(string reference)
        {
            var r = reference.TrimStart('@', '+');
            bool android = r.StartsWith("android:");
            if (android) r = r.Substring(8);
            var type = r.Substring(0, r.IndexOf('/'));
            var name = r.Substring(r.IndexOf('/') + 1);
            Type owner = android ? typeof(Android.Resource) : ResourceClass;
            var nested = owner.GetNestedTypes().FirstOrDefault(t => t.Name.ToLowerInvariant() == type);
            var field = nested == null ? null : nested.GetFields().FirstOrDefault(f => f.Name == name
                || (android && f.Name.ToLowerInvariant() == name.Replace("_", "").ToLowerInvariant()));
            if (field == null) throw new Resources.NotFoundException("No resource " + reference);
            return (int)field.GetValue(null);
        }

        /// <summary>The file of a resource under res/, by folder and name, as aapt would find it.</summary>
        internal static string ResourceFile(string folder, string name)
        {
            // Takes the first file found in any folder whose name starts with the given folder,
            // ignoring qualifiers such as -land or -hdpi, whereas Android picks by the device's
            // configuration.
            var dir = Path.Combine(AppDirectory, "res");
            var match = Directory.Exists(dir) ? Directory.GetDirectories(dir, folder + "*")
                .SelectMany(d => Directory.GetFiles(d))
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase)) : null;
            if (match == null) throw new Resources.NotFoundException(string.Format("res/{0}/{1} does not exist", folder, name));
            return match;
        }

        static void LoadValues()
        {
            if (strings != null) return;
            strings = new Dictionary<string, string>();
            arrays = new Dictionary<string, string[]>();
            // Only res/values is read, so qualified folders such as values-fr are ignored and
            // strings do not change with the locale, unlike Android.
            var dir = Path.Combine(AppDirectory, "res", "values");
            if (!Directory.Exists(dir)) return;
            foreach (var file in Directory.GetFiles(dir, "*.xml"))
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    var name = (string)e.Attribute("name");
                    if (e.Name.LocalName == "string") strings[name] = Unescape(e.Value);
                    else if (e.Name.LocalName == "string-array") arrays[name] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray();
                }
        }

        static string Unescape(string s)
        {
            return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        internal static string GetString(int id)
        {
            LoadValues();
            var n = ResourceName(id);
            string s;
            if (!strings.TryGetValue(n.Value, out s)) throw new Resources.NotFoundException("String resource " + n.Value);
            return s;
        }

        internal static string[] GetStringArray(int id)
        {
            LoadValues();
            var n = ResourceName(id);
            string[] a;
            if (!arrays.TryGetValue(n.Value, out a)) throw new Resources.NotFoundException("Array resource " + n.Value);
            return a;
        }

        /// <summary>Resolves a text attribute: "@string/x" or a literal.</summary>
        internal static string Text(string value)
        {
            return value != null && value.StartsWith("@string/") ? GetString(ResolveReference(value)) : value;
        }

        /// <summary>A drawable must exist in res/drawable*, as on Android; returns its name.</summary>
        internal static string RequireDrawable(int id)
        {
            var n = ResourceName(id);
            if (n.Value.StartsWith("android:")) return n.Value;
            ResourceFile("drawable", n.Value);
            return n.Value;
        }

        // ---- the app -----------------------------------------------------------------------

        /// <summary>Reads the manifest and the app's attributes, then creates the Application.</summary>
        internal static void Start(Assembly app, string appDirectory)
        {
            BecomeMainThread();
            AppAssembly = app;
            AppDirectory = appDirectory;
            var manifest = XDocument.Load(Path.Combine(appDirectory, "Properties", "AndroidManifest.xml"));
            PackageName = (string)manifest.Root.Attribute("package");
            ResourceClass = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            ResourceIdManager.UpdateIdValues();
            foreach (var t in app.GetTypes().Where(t => t.GetCustomAttribute<BroadcastReceiverAttribute>() != null))
                foreach (var filter in t.GetCustomAttributes<IntentFilterAttribute>())
                    foreach (var action in filter.Actions)
                        Receivers.Add(new KeyValuePair<string, Type>(action, t));
            var appType = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
            Application = (Application)Activator.CreateInstance(appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            Application.OnCreate();
        }

        internal static Type LauncherActivity
        {
            get
            {
                return AppAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>() != null && t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
            }
        }

        internal static Activity Top { get { return Activities.LastOrDefault(); } }

        internal static void StartActivity(Context from, Intent intent)
        {
            // An intent without a class is only logged; Android would look for a matching app and
            // throw ActivityNotFoundException if none exists.
            if (intent.Component == null)
            {
                Log("intent to another app: " + intent);
                return;
            }
            Post(() => Launch(intent, null));
        }

        static void Launch(Intent intent, Bundle state)
        {
            var previous = Top;
            if (previous != null) previous.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            Log("activity started: " + intent.Component.Name);
            activity.PerformCreate(state);
            activity.PerformStart();
            if (state != null) activity.CallRestoreInstanceState(state);
            activity.PerformResume();
            if (previous != null) previous.PerformStop();
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!Activities.Contains(activity)) return;
                bool top = activity == Top;
                if (top) activity.PerformPause();
                Activities.Remove(activity);
                var below = Top;
                // Unlike Android, no restart callback runs before the activity below is started
                // again.
                if (top && below != null) { below.PerformStart(); below.PerformResume(); }
                activity.PerformStop();
                activity.PerformDestroy();
                Log("activity finished: " + activity.GetType().Name);
            });
        }

        /// <summary>Destroys the activity and creates a new one from its saved state, in its place.</summary>
        internal static void Recreate(Activity activity)
        {
            Post(() =>
            {
                int index = Activities.IndexOf(activity);
                if (index < 0) return;
                var state = new Bundle();
                bool top = activity == Top;
                if (top) activity.PerformPause();
                activity.CallSaveInstanceState(state);
                activity.PerformStop();
                activity.PerformDestroy();
                var again = (Activity)Activator.CreateInstance(activity.GetType());
                again.Intent = activity.Intent;
                Activities[index] = again;
                again.PerformCreate(state);
                if (top)
                {
                    again.PerformStart();
                    again.CallRestoreInstanceState(state);
                    again.PerformResume();
                }
                else
                    again.CallRestoreInstanceState(state);
                Log("activity recreated: " + again.GetType().Name);
            });
        }

        /// <summary>Turns the device; a locked activity stays, one that declares the change is told, another is recreated.</summary>
        internal static void Rotate()
        {
            var top = Top;
            var attr = top.GetType().GetCustomAttribute<ActivityAttribute>();
            // Only a portrait lock stops rotation; an activity locked to Landscape still turns
            // here, unlike on Android.
            if (attr != null && attr.ScreenOrientation == Android.Content.PM.ScreenOrientation.Portrait)
            {
                Log("orientation locked to portrait");
                return;
            }
            Landscape = !Landscape;
            Application.Resources.Configuration.Orientation = Landscape ? Android.Content.Res.Orientation.Landscape : Android.Content.Res.Orientation.Portrait;
            // Only the Orientation flag is checked; Android also needs ScreenSize declared to skip
            // recreation when targeting API 13 or later.
            if (attr != null && (attr.ConfigurationChanges & Android.Content.PM.ConfigChanges.Orientation) != 0)
                Post(() => top.OnConfigurationChanged(Application.Resources.Configuration));
            else
                Recreate(top);
        }

        internal static ComponentName StartService(Context from, Intent intent)
        {
            Post(() =>
            {
                Service service;
                if (!Services.TryGetValue(intent.Component, out service))
                {
                    service = (Service)Activator.CreateInstance(intent.Component);
                    Services[intent.Component] = service;
                    service.OnCreate();
                }
                // The start id is always 1; Android gives each start request a new, increasing id.
                service.OnStartCommand(intent, 0, 1);
            });
            return new ComponentName(PackageName, intent.Component.FullName);
        }

        internal static void StopService(Service service)
        {
            Post(() =>
            {
                if (Services.Remove(service.GetType())) service.OnDestroy();
            });
        }

        internal static void SendBroadcast(Context from, Intent intent)
        {
            // Receivers match on action alone; Android's intent filters also compare categories
            // and data.
            foreach (var r in Receivers.Where(r => r.Key == intent.Action).ToList())
                Post(() => ((BroadcastReceiver)Activator.CreateInstance(r.Value)).OnReceive(Application, intent));
        }

        /// <summary>Ends every activity and service of an earlier start, so the app can start afresh.</summary>
        internal static void Reset()
        {
            foreach (var a in Activities.AsEnumerable().Reverse().ToList())
            {
                if (a.Resumed) a.PerformPause();
                if (a.Started) a.PerformStop();
                a.PerformDestroy();
            }
            foreach (var s in Services.Values) s.OnDestroy();
            lock (queue) queue.Clear();
            Activities.Clear();
            Services.Clear();
            Receivers.Clear();
            Dialogs.Clear();
            Notifications.Clear();
            Online = true;
            KeyboardShown = false;
            Landscape = false;
            strings = null;
        }
    }
}
