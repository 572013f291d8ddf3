// Stand-in for Android.Widget, Android.Text and Android.Webkit as SybeLor.Droid calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        IOnEditorActionListener editorListener;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text
        {
            get { return text; }
            set
            {
                var before = text;
                foreach (var w in watchers.ToList()) w.BeforeTextChanged(new Java.Lang.String(before), 0, before.Length, (value ?? "").Length);
                text = value ?? "";
                TextFormatted = null;
                foreach (var w in watchers.ToList()) w.OnTextChanged(new Java.Lang.String(text), 0, before.Length, text.Length);
                foreach (var w in watchers.ToList()) w.AfterTextChanged(new Editable(text));
            }
        }

        /// <summary>Styled text; its plain form becomes Text.</summary>
        public Java.Lang.ICharSequence TextFormatted
        {
            get { return formatted ?? new Java.Lang.String(text); }
            set { formatted = value; if (value != null) text = value.ToString(); }
        }
        Java.Lang.ICharSequence formatted;

        public string Hint { get; set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; set; }
        public string Error { get; set; }
        internal bool AllCaps;
        internal bool CursorVisible = true;

        /// <summary>
        /// The style argument is ignored here and only tf is kept, unlike Android, which applies
        /// the bold or italic style to the typeface.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf; }
        public void SetAllCaps(bool allCaps) { AllCaps = allCaps; }
        /// <summary>
        /// The icon is dropped in this stub, whereas Android shows the given drawable beside the
        /// error message.
        /// </summary>
        public void SetError(string error, Drawable icon) { Error = error; }
        public void SetCursorVisible(bool visible) { CursorVisible = visible; }
        public void AddTextChangedListener(ITextWatcher watcher) { watchers.Add(watcher); }
        public void SetOnEditorActionListener(IOnEditorActionListener l) { editorListener = l; }

        internal bool OnEditorAction(ImeAction action)
        {
            return editorListener != null && editorListener.OnEditorAction(this, action, null);
        }

        internal override string Describe() { return Text; }

        public interface IOnEditorActionListener : IJavaObject
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal int Selection;
        public void SetSelection(int index) { Selection = index; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Checked { get; set; }

        /// <summary>A tap toggles the box, then tells the click listeners.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            // Always true here, whereas Android's CompoundButton returns what View.performClick
            // returned, which is false when no click listener is set.
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public Drawable Drawable { get; private set; }
        internal string ImageName;
        internal Views.Animations.Animation Animation;

        public virtual void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); ImageName = null; }
        public void SetImageResource(int resId) { ImageName = AndroidHost.RequireDrawable(resId); Drawable = new Drawable(); }
        public void StartAnimation(Views.Animations.Animation animation) { Animation = animation; }

        protected override void OnDraw(Canvas canvas)
        {
            var bd = Drawable as BitmapDrawable;
            if (bd != null && bd.Bitmap != null) canvas.DrawBitmap(bd.Bitmap);
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ScrollY { get; private set; }
        public void ScrollTo(int x, int y) { ScrollY = y; }
        /// <summary>
        /// Down sets int.MaxValue rather than the real bottom, which Android works out from the
        /// child's height, and any other direction sets 0.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction) { ScrollY = direction == FocusSearchDirection.Down ? int.MaxValue : 0; return true; }
    }

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Does nothing here, unlike Android, which tells the registered observers so that attached
        /// lists redraw. The lists in this stub call the adapter again each time instead.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    /// <summary>A list of items shown with a plain text row (android:id/text1) each.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        protected readonly Context context;
        internal readonly IList Items;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<object>()) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList objects) { this.context = context; Items = objects; }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, AndroidHost.GetStringArray(textArrayResId).ToList());
        }

        /// <summary>
        /// Ignored here, while Android uses this layout for the rows of the drop-down list.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }

        public override int Count { get { return Items.Count; } }
        public override Java.Lang.Object GetItem(int position) { return Items[position] as Java.Lang.Object ?? new Java.Lang.Object { Value = Items[position] }; }
        public override long GetItemId(int position) { return position; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The textViewResourceId given to the constructor is never used. Each row is a bare
            // TextView with id text1, whereas Android inflates that layout resource and fills the
            // TextView inside it.
            var tv = convertView as TextView ?? new TextView(context) { Id = Android.Resource.Id.Text1 };
            tv.Text = Convert.ToString(Items[position]);
            return tv;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId, new List<T>()) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects) { }

        public new T GetItem(int position) { return (T)Items[position]; }
        public void AddAll(ICollection<T> collection) { foreach (var item in collection) Items.Add(item); }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }
    }

    /// <summary>Asks its adapter for its rows whenever they are shown or tapped.</summary>
    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public IListAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal View Row(int position) { return Adapter.GetView(position, null, this); }

        internal void PerformItemClick(int position)
        {
            var row = Row(position);
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, row, position, Adapter.GetItemId(position)));
        }
    }

    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;

        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; private set; } = -1;

        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set { adapter = value; SelectedItemPosition = -1; SetSelection(value != null && value.Count > 0 ? 0 : -1); }
        }

        /// <summary>A changed selection tells the listener on the main queue, as Android's layout pass does.</summary>
        public void SetSelection(int position)
        {
            if (position == SelectedItemPosition) return;
            SelectedItemPosition = position;
            AndroidHost.Post(() =>
            {
                if (ItemSelected != null && SelectedItemPosition == position && position >= 0)
                    ItemSelected(this, new ItemSelectedEventArgs(this, null, position, position));
            });
        }

        internal override string Describe()
        {
            return adapter == null || SelectedItemPosition < 0 ? "" : adapter.GetItem(SelectedItemPosition).ToString();
        }
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Query { get; private set; } = "";
        public bool SubmitButtonEnabled { get; set; }
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public void SetSearchableInfo(Android.App.SearchableInfo searchable) { }

        public void SetQuery(string query, bool submit)
        {
            // The submit argument is ignored, unlike Android, which also hands the query to the
            // submit listener when it is true.
            Query = query ?? "";
            if (QueryTextChange != null) QueryTextChange(this, new QueryTextChangeEventArgs(true, Query));
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; private set; }
        }
    }
}

namespace Android.Text
{
    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    sealed class Editable : Java.Lang.Object, IEditable
    {
        public Editable(string text) { Value = text; }
    }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveInclusive = 34 }

    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        internal readonly List<Tuple<Java.Lang.Object, int, int>> Spans = new List<Tuple<Java.Lang.Object, int, int>>();

        public SpannableString(string source) { Value = source; }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // This stub throws IndexOutOfRangeException where Android throws
            // IndexOutOfBoundsException. The flags are dropped, and only the object and its range
            // are kept.
            if (start < 0 || end > ToString().Length || start > end) throw new IndexOutOfRangeException("setSpan (" + start + " ... " + end + ")");
            Spans.Add(Tuple.Create(what, start, end));
        }
    }
}

namespace Android.Text.Style
{
    public class BulletSpan : Java.Lang.Object
    {
        public BulletSpan(int gapWidth) { GapWidth = gapWidth; }
        public int GapWidth { get; private set; }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool LoadsImagesAutomatically { get; set; }
        public bool PluginsEnabled { get; set; }
    }

    /// <summary>Does not render: it keeps the URL it was asked to load.</summary>
    public class WebView : Widget.FrameLayout
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public void LoadUrl(string url) { Url = url; }
        internal override string Describe() { return "web page " + Url; }
    }
}
