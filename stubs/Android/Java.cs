// Stand-in for the Java.Lang, Java.Util and Java.Net bindings that SybeLor.Droid uses.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    /// <summary>Base of every bound object; boxes plain values as Android's bindings do.</summary>
    public class Object : IJavaObject, IDisposable
    {
        internal object Value;

        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { }

        /// <summary>
        /// Always zero here; in Xamarin the handle refers to the Java peer.
        /// </summary>
        public IntPtr Handle { get { return IntPtr.Zero; } }

        public void Dispose() { }

        public override string ToString()
        {
            return Value != null ? Value.ToString() : base.ToString();
        }

        static Object Box(object v) { return new Object { Value = v }; }
        public static implicit operator Object(int value) { return Box(value); }
        public static implicit operator Object(bool value) { return Box(value); }
        public static implicit operator Object(string value) { return value == null ? null : new String(value); }
        public static explicit operator int(Object value) { return Convert.ToInt32(value.Value); }
    }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) { Value = value; }
    }

    public sealed class Long : Object
    {
        public Long(long value) { Value = value; }
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action handler) { action = handler; }
        public void Run() { action(); }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        readonly string name;
        /// <summary>As java.util.Locale: the language is lower-cased, the country upper-cased.</summary>
        public Locale(string language, string country = "")
        {
            name = language.ToLowerInvariant() + (country.Length > 0 ? "_" + country.ToUpperInvariant() : "");
        }

        /// <summary>The device's locale, read from the host's LANG setting (for example en_US).</summary>
        public static Locale Default
        {
            get
            {
                var tag = (Environment.GetEnvironmentVariable("LANG") ?? "en_US").Split('.')[0].Split('_');
                return new Locale(tag[0], tag.Length > 1 ? tag[1] : "");
            }
        }

        public override string ToString() { return name; }
    }
}

namespace Java.Net
{
    public static class URLEncoder
    {
        /// <summary>application/x-www-form-urlencoded, as java.net.URLEncoder does.</summary>
        public static string Encode(string s)
        {
            var sb = new System.Text.StringBuilder();
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '*' || c == '_')
                    sb.Append(c);
                else if (c == ' ')
                    sb.Append('+');
                else
                    sb.AppendFormat("%{0:X2}", b);
            }
            return sb.ToString();
        }
    }
}
