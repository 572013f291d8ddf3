// Stand-in for Android.Views (with .Animations and .InputMethods): views, the layout and menu
// inflaters reading the app's res/ XML, menus, touch events and the window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum FocusSearchDirection { Down = 130, Up = 33 }

    public class View : Java.Lang.Object
    {
        ViewStates visibility;
        bool enabled = true;
        IOnTouchListener touchListener;

        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set is ignored by View itself; LayoutInflater.Create applies the
        /// attributes it knows after construction.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }

        public Context Context { get; private set; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.MarginLayoutParams();
        /// <summary>
        /// This is not a measured position: each child sits 100 below its parent's Top per child
        /// index. The real value comes from layout.
        /// </summary>
        public int Top { get { return Parent == null ? 0 : Parent.Top + Parent.IndexOfChild(this) * 100; } }
        /// <summary>
        /// A new Binder comes back on every read. The real property returns the attached window's
        /// token.
        /// </summary>
        public OS.IBinder WindowToken { get { return new OS.Binder(); } }
        internal bool Focused;
        internal string BackgroundName;

        public ViewStates Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public event EventHandler Click;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        internal bool Clickable { get { return Click != null; } }

        internal bool DispatchTouch(MotionEvent e)
        {
            if (touchListener != null && touchListener.OnTouch(this, e)) return true;
            return OnTouchEvent(e);
        }

        internal void RaiseLayoutChange()
        {
            if (LayoutChange != null) LayoutChange(this, new LayoutChangeEventArgs());
        }

        public bool Post(Action action) { AndroidHost.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable action) { AndroidHost.Post(action.Run); return true; }
        /// <summary>
        /// This does nothing, so OnDraw runs only through Draw. The real Invalidate schedules a
        /// redraw.
        /// </summary>
        public void Invalidate() { }

        public void SetBackgroundResource(int resid) { BackgroundName = AndroidHost.RequireDrawable(resid); }
        public void SetOnTouchListener(IOnTouchListener l) { touchListener = l; }

        /// <summary>
        /// Focusability, visibility and enabled state are not checked, and the result is always
        /// true. The real RequestFocus returns false for a view that cannot take focus.
        /// </summary>
        public bool RequestFocus()
        {
            var root = this;
            while (root.Parent != null) root = root.Parent;
            var old = root.FindFocused();
            if (old != null) old.Focused = false;
            Focused = true;
            return true;
        }

        internal virtual View FindFocused() { return Focused ? this : null; }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
        protected virtual void OnDraw(Canvas canvas) { }
        public void Draw(Canvas canvas) { OnDraw(canvas); }

        public View FindViewById(int id) { return FindViewTraversal(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewTraversal(id); }
        internal virtual View FindViewTraversal(int id) { return id == Id ? this : null; }

        internal virtual string Describe() { return GetType().Name + (Id != 0 ? " " + AndroidHost.IdName(Id) : ""); }

        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class LayoutChangeEventArgs : EventArgs
        {
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount { get { return children.Count; } }
        public View GetChildAt(int index) { return children[index]; }
        public int IndexOfChild(View child) { return children.IndexOf(child); }

        public virtual void AddView(View child)
        {
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            children.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view)) view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var c in children) c.Parent = null;
            children.Clear();
        }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id) return this;
            foreach (var c in children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        internal override View FindFocused()
        {
            return base.FindFocused() ?? children.Select(c => c.FindFocused()).FirstOrDefault(v => v != null);
        }

        internal override string Describe()
        {
            return string.Join(" / ", children.Select(c => c.Describe()).Where(s => s.Length > 0));
        }

        public class LayoutParams : Java.Lang.Object
        {
        }

        public class MarginLayoutParams : LayoutParams
        {
            public int LeftMargin, TopMargin, RightMargin, BottomMargin;

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }
    }

    /// <summary>The XML attributes of one element of a layout file.</summary>
    sealed class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        public AttributeSet(XElement element) { this.element = element; }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            // The namespace URI is ignored and the first attribute with a matching local name
            // wins. The real lookup also matches the namespace.
            var a = element.Attributes().FirstOrDefault(x => x.Name.LocalName == name);
            return a == null ? null : a.Value;
        }
    }

    /// <summary>Inflates res/layout XML: widgets by class name, ids, texts and simple states.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        public LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater FromContext(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = AndroidHost.ResourceName(resource);
            var doc = XDocument.Load(AndroidHost.ResourceFile("layout", name.Value));
            var view = Create(doc.Root);
            // When a root is given with attachToRoot false, the inflated view does not get layout
            // parameters from the root as it would on Android.
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement e)
        {
            var type = WidgetType(e.Name.LocalName);
            var attrs = new AttributeSet(e);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var view = (View)(ctor != null ? ctor.Invoke(new object[] { context, attrs }) : Activator.CreateInstance(type, context));
            var id = attrs.GetAttributeValue(null, "id");
            if (id != null) view.Id = AndroidHost.ResolveReference(id);
            var visibility = attrs.GetAttributeValue(null, "visibility");
            if (visibility != null) view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (attrs.GetAttributeValue(null, "enabled") == "false") view.Enabled = false;
            var text = view as Widget.TextView;
            if (text != null)
            {
                var t = attrs.GetAttributeValue(null, "text");
                if (t != null) text.Text = AndroidHost.Text(t);
                text.Hint = AndroidHost.Text(attrs.GetAttributeValue(null, "hint"));
                if (view is Widget.CompoundButton && attrs.GetAttributeValue(null, "checked") == "true") ((Widget.CompoundButton)view).Checked = true;
            }
            var src = attrs.GetAttributeValue(null, "src");
            if (src != null && view is Widget.ImageView) ((Widget.ImageView)view).SetImageResource(AndroidHost.ResolveReference(src));
            var background = attrs.GetAttributeValue(null, "background");
            // Only @drawable/ references are applied. Color values and other background forms are
            // ignored, while Android accepts them.
            if (background != null && background.StartsWith("@drawable/")) view.SetBackgroundResource(AndroidHost.ResolveReference(background));
            var group = view as ViewGroup;
            foreach (var child in e.Elements())
            {
                if (group == null) throw new InvalidOperationException(e.Name.LocalName + " cannot hold child views");
                group.AddView(Create(child));
            }
            return view;
        }

        static readonly string[] widgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        /// <summary>Plain names are Android widgets; dotted names are matched, ignoring case, against every loaded class.</summary>
        static Type WidgetType(string name)
        {
            Type type = null;
            if (!name.Contains("."))
                type = widgetNamespaces.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null);
            else
                type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                    .FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
            if (type == null) throw new InvalidOperationException("Binary XML: Error inflating class " + name);
            return type;
        }
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        View ActionView { get; }
        bool ExpandActionView();
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener listener);
    }

    public interface IMenuItemOnMenuItemClickListener : IJavaObject
    {
        bool OnMenuItemClick(IMenuItem item);
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly Context Context;
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public Menu(Context context) { Context = context; }

        public IMenuItem FindItem(int id) { return Items.FirstOrDefault(i => i.ItemId == id); }
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public string Title;
        public bool Enabled = true;
        public bool Expanded;
        public View ActionView { get; set; }
        internal IMenuItemOnMenuItemClickListener ClickListener;

        public bool ExpandActionView() { Expanded = true; return true; }

        /// <summary>A collapsing SearchView clears its query, so its listener hears the empty text.</summary>
        internal void CollapseActionView()
        {
            Expanded = false;
            var searchView = ActionView as Android.Widget.SearchView;
            if (searchView != null) searchView.SetQuery("", false);
        }

        public IMenuItem SetEnabled(bool enabled) { Enabled = enabled; return this; }
        public IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener listener) { ClickListener = listener; return this; }
    }

    /// <summary>Reads res/menu XML: each item's id, title and action view class.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var name = AndroidHost.ResourceName(menuRes);
            var doc = XDocument.Load(AndroidHost.ResourceFile("menu", name.Value));
            foreach (var item in doc.Root.Elements().Where(e => e.Name.LocalName == "item"))
            {
                Func<string, string> attr = n => item.Attributes().Where(a => a.Name.LocalName == n).Select(a => a.Value).FirstOrDefault();
                var mi = new MenuItem { ItemId = AndroidHost.ResolveReference(attr("id")), Title = AndroidHost.Text(attr("title")) };
                var actionView = attr("actionViewClass");
                if (actionView != null)
                    mi.ActionView = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + actionView.Split('.').Last(), true), context);
                ((Menu)menu).Items.Add(mi);
            }
        }
    }

    [Flags]
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, PointerDown = 5, PointerUp = 6, Mask = 255, PointerIndexMask = 65280, PointerIndexShift = 8 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly PointF[] pointers;

        internal MotionEvent(MotionEventActions action, params PointF[] pointers) { Action = action; this.pointers = pointers; }

        public MotionEventActions Action { get; private set; }
        public int PointerCount { get { return pointers.Length; } }
        public float GetX() { return pointers[0].X; }
        public float GetY() { return pointers[0].Y; }
        public float GetX(int pointerIndex) { return pointers[pointerIndex].X; }
        public float GetY(int pointerIndex) { return pointers[pointerIndex].Y; }
        /// <summary>
        /// The pointer id always equals its index here. On Android, ids stay fixed while indexes
        /// shift as other pointers lift.
        /// </summary>
        public int GetPointerId(int pointerIndex) { return pointerIndex; }
        public int FindPointerIndex(int pointerId) { return pointerId < pointers.Length ? pointerId : -1; }
    }

    /// <summary>Reports the change of the span between two pointers as the scale factor.</summary>
    public class ScaleGestureDetector : Java.Lang.Object
    {
        readonly IOnScaleGestureListener listener;
        float previousSpan;

        public ScaleGestureDetector(Context context, IOnScaleGestureListener listener) { this.listener = listener; }

        public bool IsInProgress { get; private set; }
        public float ScaleFactor { get; private set; } = 1f;
        public float FocusX { get; private set; }
        public float FocusY { get; private set; }

        public bool OnTouchEvent(MotionEvent e)
        {
            var action = e.Action & MotionEventActions.Mask;
            // Fewer than two pointers leave the gesture state untouched, so a gesture already in
            // progress stays in progress until a PointerUp arrives while two pointers are still
            // reported.
            if (e.PointerCount < 2) return true;
            float dx = e.GetX(1) - e.GetX(0), dy = e.GetY(1) - e.GetY(0);
            float span = (float)Math.Sqrt(dx * dx + dy * dy);
            FocusX = (e.GetX(0) + e.GetX(1)) / 2;
            FocusY = (e.GetY(0) + e.GetY(1)) / 2;
            if (action == MotionEventActions.PointerDown)
            {
                previousSpan = span;
                IsInProgress = listener.OnScaleBegin(this);
            }
            else if (action == MotionEventActions.Move && IsInProgress && previousSpan > 0)
            {
                ScaleFactor = span / previousSpan;
                if (listener.OnScale(this)) previousSpan = span;
            }
            else if (action == MotionEventActions.PointerUp && IsInProgress)
            {
                listener.OnScaleEnd(this);
                IsInProgress = false;
            }
            return true;
        }

        public interface IOnScaleGestureListener : IJavaObject
        {
            bool OnScale(ScaleGestureDetector detector);
            bool OnScaleBegin(ScaleGestureDetector detector);
            void OnScaleEnd(ScaleGestureDetector detector);
        }

        public class SimpleOnScaleGestureListener : Java.Lang.Object, IOnScaleGestureListener
        {
            public virtual bool OnScale(ScaleGestureDetector detector) { return false; }
            public virtual bool OnScaleBegin(ScaleGestureDetector detector) { return true; }
            public virtual void OnScaleEnd(ScaleGestureDetector detector) { }
        }
    }

    public enum KeyEventActions { Down = 0, Up = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEventActions Action { get; set; }
    }

    [Flags]
    public enum WindowManagerFlags { Fullscreen = 1024 }

    public class Window : Java.Lang.Object
    {
        internal WindowManagerFlags Flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { Flags = (Flags & ~mask) | (flags & mask); }
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get { return new Display(); } }
    }

    /// <summary>A 1080 x 1920 screen, turned with the device.</summary>
    public class Display : Java.Lang.Object
    {
        public void GetSize(Point outSize)
        {
            // The size is fixed at 1080 by 1920 and swapped in landscape, whatever the device.
            outSize.X = AndroidHost.Landscape ? 1920 : 1080;
            outSize.Y = AndroidHost.Landscape ? 1080 : 1920;
        }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator : IJavaObject
    {
    }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
    }

    public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }

    public class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        public IInterpolator Interpolator { get; set; }
        public int RepeatCount { get; set; }
        public long Duration { get; set; }
    }

    public class RotateAnimation : Animation
    {
        /// <summary>
        /// Every argument is ignored, and nothing ever runs the animation.
        /// </summary>
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { ImeNull = 0, Done = 6 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }

    /// <summary>Records whether the keyboard shows; the window's views then see a layout change.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// The view and flags are ignored. Both calls only flip a shared keyboard flag and return
        /// false when it already has the requested value.
        /// </summary>
        public bool ShowSoftInput(View view, ShowFlags flags) { return Change(true); }
        public bool HideSoftInputFromWindow(OS.IBinder windowToken, HideSoftInputFlags flags) { return Change(false); }

        static bool Change(bool shown)
        {
            if (AndroidHost.KeyboardShown == shown) return false;
            AndroidHost.KeyboardShown = shown;
            AndroidHost.Log(shown ? "keyboard shown" : "keyboard hidden");
            var top = AndroidHost.Top;
            // Every view under the top activity's content then gets a layout change, posted for
            // later, whether or not its bounds would move.
            if (top != null) AndroidHost.Post(() => Raise(top.ContentView));
            return true;
        }

        static void Raise(View v)
        {
            v.RaiseLayoutChange();
            var g = v as ViewGroup;
            if (g != null) for (int i = 0; i < g.ChildCount; i++) Raise(g.GetChildAt(i));
        }
    }
}
