// Stand-in of Android.Graphics and Android.Graphics.Drawables (Mono.Android): colours, bitmaps as their bytes, drawables as their resource id.
using System;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public int ToArgb()
        {
            return argb;
        }

        public static Color Black
        {
            get { return new Color(unchecked((int)0xFF000000)); }
        }

        public static Color LightGray
        {
            get { return new Color(unchecked((int)0xFFD3D3D3)); }
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xFFFF0000)); }
        }

        public static Color White
        {
            get { return new Color(-1); }
        }

        public override string ToString()
        {
            return "#" + argb.ToString("X8");
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(byte[] data)
        {
            Data = data;
        }

        internal byte[] Data { get; }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Unlike Android, which decodes the image and gives null when the bytes are not one, this
        /// stub only copies the given range of raw bytes into a new Bitmap and never gives null.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            byte[] copy = new byte[length];
            Array.Copy(data, offset, copy, 0, length);
            return new Bitmap(copy);
        }
    }

    public class Typeface : Java.Lang.Object
    {
    }

    public enum TypefaceStyle
    {
        Bold = 1,
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int ResourceId { get; set; }
    }
}
