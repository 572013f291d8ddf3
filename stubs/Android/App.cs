// Stand-in for Android.App: application, activities, services, fragments and their manager,
// dialogs, the action bar and notifications, going through Android's lifecycle order.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; } = Content.PM.ScreenOrientation.Unspecified;
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; private set; }
        public string[] Categories { get; set; }
    }

    public class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) { }

        public static Context Context { get { return AndroidHost.Application; } }

        public virtual void OnCreate() { }
        public virtual void OnTrimMemory(TrimMemory level) { }
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate() { }
        /// <summary>
        /// When not overridden this returns NotSticky in this stub, unlike Android, whose default
        /// returns Sticky.
        /// </summary>
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) { return StartCommandResult.NotSticky; }
        public abstract OS.IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }
        public void StopSelf() { AndroidHost.StopService(this); }
    }

    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }

    public class Activity : ContextWrapper
    {
        readonly FrameLayout content;
        Menu menu;
        bool menuDirty = true;

        public Activity()
        {
            content = new FrameLayout(this);
            FragmentManager = new FragmentManager(this);
            var attr = (ActivityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute));
            Title = attr != null ? attr.Label : GetType().Name;
            ActionBar = new ActionBar { IsShowing = attr == null || attr.Theme == null || !attr.Theme.Contains("NoActionBar") };
            Window = new Window();
        }

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public ActionBar ActionBar { get; private set; }
        public FragmentManager FragmentManager { get; private set; }
        public Window Window { get; private set; }
        public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }
        public ComponentName ComponentName { get { return new ComponentName(AndroidHost.PackageName, GetType().FullName); } }
        public View CurrentFocus { get { return content.FindFocused(); } }
        internal View ContentView { get { return content; } }
        internal bool Started { get; private set; }
        internal bool Resumed { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }
        protected internal virtual void OnSaveInstanceState(Bundle outState) { }
        protected internal virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual void OnConfigurationChanged(Content.Res.Configuration newConfig) { }

        /// <summary>Back pops the fragment back stack first, then finishes the activity.</summary>
        public virtual void OnBackPressed()
        {
            if (!FragmentManager.PopBackStackImmediate()) Finish();
        }

        public void SetContentView(int layoutResID)
        {
            content.RemoveAllViews();
            new LayoutInflater(this).Inflate(layoutResID, content, true);
        }

        public void SetContentView(View view)
        {
            content.RemoveAllViews();
            content.AddView(view);
        }

        public View FindViewById(int id) { return content.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)content.FindViewById(id); }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            if (featureId == WindowFeatures.NoTitle) ActionBar.IsShowing = false;
            return true;
        }

        /// <summary>
        /// The request code is ignored and no result ever comes back in this stub, unlike Android,
        /// which hands the started activity's result back to this activity with that code.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) { StartActivity(intent); }

        public void Finish()
        {
            AndroidHost.Finish(this);
        }

        public void Recreate() { AndroidHost.Recreate(this); }

        public void InvalidateOptionsMenu() { menuDirty = true; }

        /// <summary>The options menu: the activity's items, then those of each fragment with a menu and a view.
        /// A rebuild first collapses the old menu's expanded items, as Android does when it clears a menu.</summary>
        internal Menu OptionsMenu
        {
            get
            {
                if (menuDirty || menu == null)
                {
                    menuDirty = false;
                    if (menu != null)
                        foreach (var item in menu.Items.Where(i => i.Expanded)) item.CollapseActionView();
                    menu = new Menu(this);
                    OnCreateOptionsMenu(menu);
                    foreach (var f in FragmentManager.Added.Where(f => f.HasOptionsMenu && f.View != null).ToList())
                        f.OnCreateOptionsMenu(menu, new MenuInflater(this));
                }
                return menu;
            }
        }

        /// <summary>An item's click listener first, then the activity, then its fragments, as Android does.</summary>
        internal bool SelectMenuItem(IMenuItem item)
        {
            var mi = item as MenuItem;
            if (mi != null && mi.ClickListener != null && mi.ClickListener.OnMenuItemClick(item)) return true;
            if (OnOptionsItemSelected(item)) return true;
            foreach (var f in FragmentManager.Added.Where(f => f.HasOptionsMenu && f.View != null).ToList())
                if (f.OnOptionsItemSelected(item)) return true;
            return false;
        }

        internal void PerformCreate(Bundle state) { OnCreate(state); }
        internal void PerformStart() { OnStart(); Started = true; FragmentManager.DispatchStart(); }
        internal void PerformResume() { OnResume(); Resumed = true; FragmentManager.DispatchResume(); }
        internal void PerformPause() { FragmentManager.DispatchPause(); Resumed = false; OnPause(); }
        internal void PerformStop() { FragmentManager.DispatchStop(); Started = false; OnStop(); }
        internal void PerformDestroy() { FragmentManager.DispatchDestroy(); OnDestroy(); }
        internal void CallSaveInstanceState(Bundle state) { OnSaveInstanceState(state); }
        internal void CallRestoreInstanceState(Bundle state) { OnRestoreInstanceState(state); }
    }

    public class ActionBar : Java.Lang.Object
    {
        public View CustomView { get; set; }
        public bool IsShowing { get; internal set; }
        internal bool ShowCustom;
        internal bool HomeAsUp;
        internal bool HomeEnabled;
        internal string HomeIndicator;

        public void SetDisplayShowCustomEnabled(bool showCustom) { ShowCustom = showCustom; }
        public void SetHomeButtonEnabled(bool enabled) { HomeEnabled = enabled; }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { HomeAsUp = showHomeAsUp; }
        public void Hide() { IsShowing = false; }
        public void Show() { IsShowing = true; }
    }

    public class Fragment : Java.Lang.Object
    {
        internal FragmentManager Manager;
        internal int ContainerId;
        internal bool Created, Started, Resumed;

        public Activity Activity { get { return Manager == null ? null : Manager.Activity; } }
        public FragmentManager FragmentManager { get { return Manager; } }
        public bool RetainInstance { get; set; }
        public bool HasOptionsMenu { get; private set; }
        public View View { get; internal set; }
        public bool IsAdded { get { return Manager != null && Manager.Added.Contains(this); } }

        public void SetHasOptionsMenu(bool hasMenu)
        {
            HasOptionsMenu = hasMenu;
            if (Activity != null) Activity.InvalidateOptionsMenu();
        }

        public string GetString(int resId) { return AndroidHost.GetString(resId); }
        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }

        internal virtual void AfterViewCreated() { }
        internal virtual void AfterStart() { }
    }

    public class ListFragment : Fragment
    {
        ListView list;
        IListAdapter adapter;

        public IListAdapter ListAdapter
        {
            get { return adapter; }
            set { adapter = value; if (list != null) list.Adapter = value; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new ListView(Activity) { Id = Android.Resource.Id.List };
        }

        public virtual void OnListItemClick(ListView l, View v, int position, long id) { }

        internal override void AfterViewCreated()
        {
            list = View.FindViewById<ListView>(Android.Resource.Id.List);
            if (list == null) throw new InvalidOperationException("Your content must have a ListView whose id attribute is 'android.R.id.list'");
            list.Adapter = adapter;
            list.ItemClick += (s, e) => OnListItemClick(list, e.View, e.Position, e.Id);
        }
    }

    public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, NoInput = 3 }

    public class DialogFragment : Fragment
    {
        int theme;

        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        /// <summary>
        /// Only the theme is kept and the style argument is ignored in this stub, unlike Android,
        /// where NoTitle, NoFrame and NoInput change the dialog.
        /// </summary>
        public void SetStyle(DialogFragmentStyle style, int theme) { this.theme = theme; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity, theme); }

        /// <summary>Closes the dialog and removes the fragment; safe from any thread.</summary>
        public void Dismiss()
        {
            AndroidHost.Post(() =>
            {
                if (Dialog != null) Dialog.Dismiss();
                if (IsAdded) Manager.BeginTransaction().Remove(this).CommitNow();
            });
        }

        internal override void AfterStart()
        {
            if (Dialog != null) return;
            Dialog = OnCreateDialog(null);
            var view = OnCreateView(new LayoutInflater(Activity), null, null);
            if (view != null) Dialog.SetContentView(view);
            Dialog.Cancelable = Cancelable;
            Dialog.Show();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            Dialog = null;
        }
    }

    [Flags]
    public enum PopBackStackFlags { None = 0, Inclusive = 1 }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(Activity activity) { Activity = activity; }

        public int BackStackEntryCount { get { return backStack.Count; } }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        internal void Enqueue(FragmentTransaction t)
        {
            lock (pending) pending.Add(t);
            AndroidHost.Post(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            List<FragmentTransaction> now;
            lock (pending) { now = pending.ToList(); pending.Clear(); }
            foreach (var t in now) Execute(t);
            return now.Count > 0;
        }

        internal void Execute(FragmentTransaction t)
        {
            foreach (var op in t.Ops)
            {
                if (op.Kind == OpKind.Replace)
                    foreach (var old in Added.Where(f => f.ContainerId == op.ContainerId && op.ContainerId != 0).ToList())
                    {
                        t.Removed.Add(old);
                        RemoveFragment(old, !t.OnBackStack);
                    }
                if (op.Kind == OpKind.Remove)
                {
                    t.Removed.Add(op.Fragment);
                    RemoveFragment(op.Fragment, !t.OnBackStack);
                }
                else
                    AddFragment(op.Fragment, op.ContainerId);
            }
            if (t.OnBackStack) backStack.Add(t);
            Activity.InvalidateOptionsMenu();
        }

        public void PopBackStack() { AndroidHost.Post(() => PopBackStackImmediate()); }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0) return false;
            var t = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            foreach (var op in t.Ops.Where(o => o.Kind != OpKind.Remove).Reverse())
                RemoveFragment(op.Fragment, true);
            foreach (var f in t.Removed)
                AddFragment(f, f.ContainerId);
            Activity.InvalidateOptionsMenu();
            return true;
        }

        /// <summary>With a null name and Inclusive, pops every entry.</summary>
        public bool PopBackStackImmediate(string name, PopBackStackFlags flags)
        {
            // Every entry is popped whatever the name and flags are in this stub. Android instead
            // pops back to the entry with that name, removing that entry too only with Inclusive,
            // and with a null name and no Inclusive it pops only the top entry.
            ExecutePendingTransactions();
            bool any = false;
            while (backStack.Count > 0 && PopBackStackImmediate()) any = true;
            return any;
        }

        void AddFragment(Fragment f, int containerId)
        {
            f.Manager = this;
            f.ContainerId = containerId;
            Added.Add(f);
            if (!f.Created)
            {
                f.OnAttach(Activity);
                f.Created = true;
                f.OnCreate(null);
            }
            if (containerId != 0)
            {
                var container = Activity.FindViewById<ViewGroup>(containerId);
                if (container == null) throw new InvalidOperationException("No view found for id " + AndroidHost.IdName(containerId) + " for fragment " + f.GetType().Name);
                f.View = f.OnCreateView(new LayoutInflater(Activity), container, null);
                if (f.View != null)
                {
                    container.AddView(f.View);
                    f.AfterViewCreated();
                    f.OnViewCreated(f.View, null);
                }
            }
            f.OnActivityCreated(null);
            if (Activity.Started) Start(f);
            if (Activity.Resumed) { f.Resumed = true; f.OnResume(); }
        }

        static void Start(Fragment f)
        {
            f.Started = true;
            f.OnStart();
            f.AfterStart();
        }

        void RemoveFragment(Fragment f, bool destroy)
        {
            if (!Added.Remove(f)) return;
            if (f.Resumed) { f.Resumed = false; f.OnPause(); }
            if (f.Started) { f.Started = false; f.OnStop(); }
            if (f.View != null)
            {
                f.OnDestroyView();
                if (f.View.Parent != null) f.View.Parent.RemoveView(f.View);
                f.View = null;
            }
            if (f is DialogFragment) f.OnDestroyView();
            if (destroy && !f.RetainInstance)
            {
                f.Created = false;
                f.OnDestroy();
                f.OnDetach();
            }
        }

        internal void DispatchStart() { foreach (var f in Added.ToList()) if (!f.Started) Start(f); }
        internal void DispatchResume() { foreach (var f in Added.ToList()) if (!f.Resumed) { f.Resumed = true; f.OnResume(); } }
        internal void DispatchPause() { foreach (var f in Added.ToList()) if (f.Resumed) { f.Resumed = false; f.OnPause(); } }
        internal void DispatchStop() { foreach (var f in Added.ToList()) if (f.Started) { f.Started = false; f.OnStop(); } }
        internal void DispatchDestroy()
        {
            foreach (var f in Added.ToList()) RemoveFragment(f, true);
            backStack.Clear();
        }
    }

    enum OpKind { Add, Replace, Remove }

    sealed class Op
    {
        public OpKind Kind;
        public int ContainerId;
        public Fragment Fragment;
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        internal readonly List<Op> Ops = new List<Op>();
        internal readonly List<Fragment> Removed = new List<Fragment>();
        internal bool OnBackStack;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { Ops.Add(new Op { Kind = OpKind.Add, ContainerId = containerViewId, Fragment = fragment }); return this; }
        /// <summary>
        /// The tag is dropped in this stub, unlike Android, which records it on the fragment.
        /// </summary>
        public FragmentTransaction Add(Fragment fragment, string tag) { return Add(0, fragment); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { Ops.Add(new Op { Kind = OpKind.Replace, ContainerId = containerViewId, Fragment = fragment }); return this; }
        public FragmentTransaction Remove(Fragment fragment) { Ops.Add(new Op { Kind = OpKind.Remove, Fragment = fragment }); return this; }
        /// <summary>
        /// The name is not stored in this stub, unlike Android, which keeps it on the back stack
        /// entry.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { OnBackStack = true; return this; }

        /// <summary>Runs on the main queue, as Android's commit does.</summary>
        public int Commit() { manager.Enqueue(this); return 0; }
        internal void CommitNow() { manager.Execute(this); }
    }

    public class Dialog : Java.Lang.Object
    {
        protected readonly Context context;
        View content;

        public Dialog(Context context) : this(context, 0) { }
        /// <summary>
        /// The theme argument is ignored in this stub, unlike Android, which styles the dialog with
        /// it.
        /// </summary>
        public Dialog(Context context, int theme) { this.context = context; }

        public bool Cancelable { get; set; } = true;
        public bool IsShowing { get; private set; }
        internal View ContentView { get { return content; } }
        internal Context Owner { get { return context; } }

        public void SetContentView(int layoutResID) { content = new LayoutInflater(context).Inflate(layoutResID, null); }
        public void SetContentView(View view) { content = view; }

        protected virtual View BuildContent() { return content; }

        public virtual void Show()
        {
            content = BuildContent();
            IsShowing = true;
            if (!AndroidHost.Dialogs.Contains(this)) AndroidHost.Dialogs.Add(this);
            AndroidHost.Log("dialog shown: " + Describe());
        }

        internal virtual string Describe()
        {
            return content == null ? GetType().Name : content.Describe();
        }

        /// <summary>Safe from any thread, as on Android.</summary>
        public void Dismiss()
        {
            if (!AndroidHost.IsMainThread) { AndroidHost.Post(Dismiss); return; }
            if (!IsShowing) return;
            IsShowing = false;
            AndroidHost.Dialogs.Remove(this);
            AndroidHost.Log("dialog closed: " + Describe());
        }

        public void Cancel() { Dismiss(); }

        public View FindViewById(int id) { return content == null ? null : content.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
    }

    public class AlertDialog : Dialog
    {
        string title, message;
        readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons =
            new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected AlertDialog(Context context, int theme) : base(context, theme) { }

        public void SetMessage(string text) { message = text; }
        public void SetTitle(string text) { title = text; }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[whichButton] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        }

        public Button GetButton(int whichButton)
        {
            return FindViewById<Button>(whichButton == (int)DialogButtonType.Positive ? Android.Resource.Id.Button1
                : whichButton == (int)DialogButtonType.Negative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3);
        }

        /// <summary>Title, message and the buttons, in Android's ids; a button click calls its handler, then dismisses.</summary>
        protected override View BuildContent()
        {
            var root = new LinearLayout(context);
            if (title != null) root.AddView(new TextView(context) { Id = Android.Resource.Id.Title, Text = title });
            if (message != null) root.AddView(new TextView(context) { Id = Android.Resource.Id.Message, Text = message });
            foreach (var b in buttons.Reverse())
            {
                int which = b.Key;
                var button = new Button(context) { Text = b.Value.Key };
                button.Id = which == -1 ? Android.Resource.Id.Button1 : which == -2 ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3;
                var handler = b.Value.Value;
                button.Click += (s, e) => { if (handler != null) handler(this, new DialogClickEventArgs(which)); Dismiss(); };
                root.AddView(button);
            }
            return root;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) : this(context, 0) { }
            public Builder(Context context, int theme) { dialog = new AlertDialog(context, theme); }

            public Builder SetMessage(int messageId) { dialog.message = AndroidHost.GetString(messageId); return this; }
            public Builder SetMessage(string message) { dialog.message = message; return this; }
            public Builder SetTitle(int titleId) { dialog.title = AndroidHost.GetString(titleId); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-1, AndroidHost.GetString(textId), handler); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-2, AndroidHost.GetString(textId), handler); return this; }
            public AlertDialog Create() { return dialog; }
        }
    }

    public class SearchableInfo : Java.Lang.Object
    {
    }

    public class SearchManager : Java.Lang.Object
    {
        /// <summary>
        /// A new empty SearchableInfo comes back for any component in this stub, unlike Android,
        /// which gives null when the activity declares no searchable configuration.
        /// </summary>
        public SearchableInfo GetSearchableInfo(ComponentName componentName) { return new SearchableInfo(); }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
        internal bool AutoCancel;
        internal PendingIntent ContentIntent;

        public override string ToString() { return Title + ": " + Text; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification)
        {
            AndroidHost.Notifications[id] = notification;
            AndroidHost.Log("notification " + id + ": " + notification);
        }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Intent intent;

        PendingIntent(Context context, Intent intent) { this.context = context; this.intent = intent; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // The requestCode and flags are ignored and a new object is made on each call in this
            // stub, unlike Android, where they decide whether an existing PendingIntent is reused,
            // updated or cancelled.
            return new PendingIntent(context, intent);
        }

        public void Send() { context.StartActivity(intent); }
    }
}
