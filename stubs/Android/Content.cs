// Stand-in for Android.Content (and .Res, .PM), Android.OS, Android.Net and Android.Util as SybeLor.Droid calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string SearchService = "search";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string WindowService = "window";
        public const string ConnectivityService = "connectivity";

        /// <summary>
        /// Every context shares one Resources object here, whereas on Android each context can have
        /// its own.
        /// </summary>
        public virtual Res.Resources Resources { get { return Res.Resources.Instance; } }
        public Res.AssetManager Assets { get { return Res.AssetManager.Instance; } }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return new Views.LayoutInflater(this);
                case WindowService: return new Views.WindowManager();
                case ConnectivityService: return new Net.ConnectivityManager();
                case InputMethodService: return new Views.InputMethods.InputMethodManager();
                case NotificationService: return new App.NotificationManager();
                case SearchService: return new App.SearchManager();
            }
            return null;
        }

        public string GetString(int resId) { return AndroidHost.GetString(resId); }

        /// <summary>
        /// The mode is ignored and each call gives a new object over the same file, whereas Android
        /// keeps one SharedPreferences object per name.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(name);
        }

        public virtual void StartActivity(Intent intent) { AndroidHost.StartActivity(this, intent); }
        public virtual ComponentName StartService(Intent intent) { return AndroidHost.StartService(this, intent); }
        public virtual void SendBroadcast(Intent intent) { AndroidHost.SendBroadcast(this, intent); }
    }

    public class ContextWrapper : Context
    {
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Permission { get; set; }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; private set; }
        public string ClassName { get; private set; }
        public override string ToString() { return PackageName + "/" + ClassName; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";

        readonly OS.Bundle extras = new OS.Bundle();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context is ignored here; Android takes the package name for the component from it.
        /// </summary>
        public Intent(Context context, Type type) { Component = type; }

        public string Action { get; set; }
        public Net.Uri Data { get; set; }
        public string Type { get; private set; }
        /// <summary>The class this intent starts; null for an intent that another app handles.</summary>
        internal Type Component { get; set; }
        public OS.Bundle Extras { get { return extras; } }

        public Intent SetClass(Context context, Type type) { Component = type; return this; }
        /// <summary>
        /// Unlike Android's setType, this keeps any Data already set instead of clearing it.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, int value) { extras.PutInt(name, value); return this; }
        public Intent PutExtra(string name, bool value) { extras.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, string value) { extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { extras.Put(name, value); return this; }

        public int GetIntExtra(string name, int defaultValue) { return extras.ContainsKey(name) ? extras.GetInt(name) : defaultValue; }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras.ContainsKey(name) ? extras.GetBoolean(name) : defaultValue; }
        public string GetStringExtra(string name) { return extras.GetString(name); }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add(Action);
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add("type " + Type);
            if (Component != null) parts.Add(Component.Name);
            parts.AddRange(extras.Keys.Select(k => k + "=" + extras.Describe(k)));
            return string.Join(" ", parts);
        }
    }

    public enum FileCreationMode { Private = 0 }

    public enum TrimMemory { Complete = 80, Moderate = 60, Background = 40, UiHidden = 20, RunningCritical = 15, RunningLow = 10, RunningModerate = 5 }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }

    public interface ISharedPreferences : IJavaObject
    {
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    /// <summary>One file a name under the app's private folder, shared_prefs/NAME, one "key=value" a line.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly object gate = new object();
        readonly string path;
        readonly Dictionary<string, string> pending = new Dictionary<string, string>();

        public SharedPreferences(string name)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs", name);
        }

        Dictionary<string, string> Read()
        {
            // Values are kept as escaped "key=value" lines in a file named exactly as given,
            // whereas Android writes XML to shared_prefs/NAME.xml.
            lock (gate)
                return File.Exists(path)
                    ? File.ReadAllLines(path).Where(l => l.Contains("=")).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => Uri.UnescapeDataString(l.Substring(l.IndexOf('=') + 1)))
                    : new Dictionary<string, string>();
        }

        public bool GetBoolean(string key, bool defValue)
        {
            string v;
            // A stored value that is not a boolean makes bool.Parse throw FormatException, where
            // Android throws ClassCastException.
            return Read().TryGetValue(key, out v) ? bool.Parse(v) : defValue;
        }

        public string GetString(string key, string defValue)
        {
            string v;
            return Read().TryGetValue(key, out v) ? v : defValue;
        }

        public ISharedPreferencesEditor Edit() { return new SharedPreferences(Path.GetFileName(path)); }
        public ISharedPreferencesEditor PutBoolean(string key, bool value) { pending[key] = value.ToString(); return this; }
        public ISharedPreferencesEditor PutString(string key, string value) { pending[key] = value; return this; }

        /// <summary>
        /// Always returns true; a failed write throws here instead of returning false as Android's
        /// commit does.
        /// </summary>
        public bool Commit()
        {
            lock (gate)
            {
                var all = Read();
                foreach (var p in pending) all[p.Key] = p.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, all.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? "")));
            }
            return true;
        }
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
        /// <summary>
        /// A new Configuration starts as Portrait here, while Android's starts with its orientation
        /// undefined.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public Configuration Configuration { get; private set; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        /// <summary>
        /// The metrics argument is ignored and only the configuration is replaced, unlike Android,
        /// which also applies the metrics.
        /// </summary>
        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            Configuration = config;
            AndroidHost.Log("configuration: locale " + config.Locale);
        }

        public string GetString(int id) { return AndroidHost.GetString(id); }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>The app's Assets folder; opening a missing asset fails as on Android.</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public Stream Open(string fileName)
        {
            var path = Path.Combine(AndroidHost.AppDirectory, "Assets", fileName);
            if (!File.Exists(path)) throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(path);
        }
    }
}

namespace Java.IO
{
    public class FileNotFoundException : Exception
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, ScreenSize = 1024, Locale = 4 }
}

namespace Android.OS
{
    public interface IBinder : IJavaObject
    {
    }

    internal sealed class Binder : Java.Lang.Object, IBinder
    {
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal IEnumerable<string> Keys { get { return values.Keys; } }
        internal void Put(string key, object value) { values[key] = value; }
        internal string Describe(string key)
        {
            var v = values[key];
            return v is string[] ? string.Join(",", (string[])v) : Convert.ToString(v);
        }

        public bool ContainsKey(string key) { return values.ContainsKey(key); }
        public Java.Lang.Object Get(string key)
        {
            object v;
            return values.TryGetValue(key, out v) ? new Java.Lang.Object { Value = v } : null;
        }

        public void PutInt(string key, int value) { values[key] = value; }
        public void PutString(string key, string value) { values[key] = value; }
        public void PutBoolean(string key, bool value) { values[key] = value; }

        public int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string : null; }
        public bool GetBoolean(string key) { object v; return values.TryGetValue(key, out v) && v is bool && (bool)v; }
    }

    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        /// <summary>
        /// Only the main thread has a looper here; on Android any thread that called Looper.prepare
        /// has its own.
        /// </summary>
        public static Looper MyLooper() { return AndroidHost.IsMainThread ? MainLooper : null; }
    }

    public class Handler : Java.Lang.Object
    {
        /// <summary>
        /// The looper is ignored: every post goes to the main queue, whereas Android posts to the
        /// given looper's thread.
        /// </summary>
        public Handler(Looper looper) { }
        public bool Post(Action action) { AndroidHost.Post(action); return true; }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string s) { text = s; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public override string ToString() { return text; }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get; internal set; }
    }

    /// <summary>Reports a connected network unless the device was told "offline".</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get { return AndroidHost.Online ? new NetworkInfo { IsConnected = true } : null; }
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Fixed portrait sizes that do not swap on rotation, unlike Android's, which follow the
        /// current orientation.
        /// </summary>
        public int WidthPixels { get { return 1080; } }
        public int HeightPixels { get { return 1920; } }
    }
}
