// Stand-in for Android.Graphics and Android.Graphics.Drawables (Mono.Android): Color (an ARGB value), Bitmap (a grid
// of pixels in memory), PorterDuff modes, and drawables (a resource drawable remembers its resource id).
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;

        public Color(int argb)
        {
            this.argb = unchecked((uint) argb);
        }

        public Color(int r, int g, int b) : this(r, g, b, 255) { }

        public Color(int r, int g, int b, int a)
        {
            argb = (uint) (((a & 0xff) << 24) | ((r & 0xff) << 16) | ((g & 0xff) << 8) | (b & 0xff));
        }

        public byte A => (byte) (argb >> 24);
        public byte R => (byte) (argb >> 16);
        public byte G => (byte) (argb >> 8);
        public byte B => (byte) argb;

        public int ToArgb() => unchecked((int) argb);

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);

        public static implicit operator int(Color color) => color.ToArgb();

        public override string ToString() => "#" + argb.ToString("x8");
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            Clear = 0,
            Src = 1,
            SrcIn = 5,
            SrcAtop = 9,
            Multiply = 13,
        }
    }

    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        readonly int[] pixels;

        Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            BitmapConfig = config;
            pixels = new int[width * height];
        }

        public int Width { get; }
        public int Height { get; }
        public Config BitmapConfig { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

        /// <summary>A bitmap of the colours given, row by row; they must fill width × height.</summary>
        public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config)
        {
            var bitmap = new Bitmap(width, height, config);
            if (colors.Length < bitmap.pixels.Length)
                throw new Java.Lang.ArrayIndexOutOfBoundsException();
            Array.Copy(colors, bitmap.pixels, bitmap.pixels.Length);
            return bitmap;
        }

        [Register("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
        public sealed class Config : Java.Lang.Enum
        {
            Config(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                Name = name;
            }

            public string Name { get; }

            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public static Config Rgb565 { get; } = new Config("RGB_565");

            public override string ToString() => Name;
        }
    }
}

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable() { }

        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
    }

    /// <summary>A drawable from the app's resources, known by its id.</summary>
    public sealed class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    [Register("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }

    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}
