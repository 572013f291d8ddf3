// Stand-in for Android.Graphics (and .Drawables): fonts from the app's assets, bitmaps decoded
// from their PNG header, and a canvas that draws nothing but remembers its transform and shapes.
using System;
using System.IO;
using System.Text;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }

    public class Typeface : Java.Lang.Object
    {
        internal string Asset;

        /// <summary>Fails, as Android does, when the asset does not exist.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            using (mgr.Open(path)) { }
            return new Typeface { Asset = path };
        }
    }

    public class Point : Java.Lang.Object
    {
        public int X, Y;
    }

    public class PointF : Java.Lang.Object
    {
        public PointF(float x, float y) { X = x; Y = y; }
        public float X, Y;
    }

    public class Rect : Java.Lang.Object
    {
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }
        public Paint() { }
        public Paint(PaintFlags flags) { }
        internal Style PaintStyle;
        public void SetStyle(Style style) { PaintStyle = style; }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1 }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height) { Width = width; Height = height; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsRecycled { get; private set; }
        public void Recycle() { IsRecycled = true; }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        /// <summary>Reads a PNG's size; with InJustDecodeBounds only the Out sizes are set. Not a PNG gives null.</summary>
        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            var header = new byte[24];
            // Only PNG is recognised and no pixels are decoded; Android also decodes JPEG, GIF,
            // WebP and other formats.
            if (stream.Read(header, 0, 24) < 24 || header[1] != 'P' || header[2] != 'N' || header[3] != 'G') return null;
            int w = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19];
            int h = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23];
            if (opts != null)
            {
                opts.OutWidth = w;
                opts.OutHeight = h;
                if (opts.InJustDecodeBounds) return null;
            }
            // The sample size divides directly, whereas Android rounds it down to a power of two,
            // so 3 gives a third here but a half there.
            int sample = opts == null || opts.InSampleSize < 1 ? 1 : opts.InSampleSize;
            return new Bitmap(w / sample, h / sample);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        internal float ScaleFactor = 1f, TranslateX, TranslateY;
        internal readonly StringBuilder Drawn = new StringBuilder();

        public Canvas() { }

        public int Width { get { return AndroidHost.Landscape ? 1920 : 1080; } }
        public int Height { get { return AndroidHost.Landscape ? 1080 : 1920; } }

        /// <summary>
        /// Save and Restore keep no stack, so Restore does not undo Translate or Scale as Android's
        /// does.
        /// </summary>
        public int Save() { return 1; }
        public void Restore() { }
        public void Translate(float dx, float dy) { TranslateX += dx; TranslateY += dy; }
        public void Scale(float sx, float sy, float px, float py) { ScaleFactor *= sx; }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { Drawn.Append(paint.PaintStyle == Paint.Style.Stroke ? "o" : "*"); }
        internal void DrawBitmap(Bitmap bitmap) { Drawn.AppendFormat("image {0}x{1}", bitmap.Width, bitmap.Height); }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; private set; }
    }
}
