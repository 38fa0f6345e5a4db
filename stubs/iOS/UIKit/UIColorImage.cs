// Stands in for Xamarin.iOS UIKit.UIColor and UIImage. A colour keeps its RGBA components; an image keeps its name,
// size and bytes (the stand-in host has no asset catalogue, so a bundle image is a blank one of that name).
using System;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public partial class UIColor : NSObject
    {
        public UIColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        readonly nfloat R, G, B, A;

        public CGColor CGColor => new CGColor(R, G, B, A);

        public static UIColor Black => new UIColor(0, 0, 0, 1);
        public static UIColor White => new UIColor(1, 1, 1, 1);
        public static UIColor Clear => new UIColor(0, 0, 0, 0);
        public static UIColor Red => new UIColor(1, 0, 0, 1);
        public static UIColor Blue => new UIColor(0, 0, 1, 1);
        public static UIColor DarkGray => FromWhite(1f / 3, 1);
        public static UIColor Gray => FromWhite(0.5f, 1);
        public static UIColor LightGray => FromWhite(2f / 3, 1);
        public static UIColor Yellow => new UIColor(1, 1, 0, 1);
        public static UIColor Brown => new UIColor(0.6f, 0.4f, 0.2f, 1);
        public static UIColor SystemGroupedBackground => FromRGB(242, 242, 247);

        public static UIColor FromWhite(nfloat white, nfloat alpha) => new UIColor(white, white, white, alpha);

        public static UIColor FromRGB(int red, int green, int blue) => FromRGBA(red, green, blue, 255);

        public static UIColor FromRGB(nfloat red, nfloat green, nfloat blue) => new UIColor(red, green, blue, 1);

        public static UIColor FromRGBA(int red, int green, int blue, int alpha)
            => new UIColor(red / 255f, green / 255f, blue / 255f, alpha / 255f);

        /// <summary>
        /// Divides red, green and blue by 255 but not alpha; Xamarin's nfloat overload takes all
        /// four components as values from 0 to 1 and passes them to UIKit unchanged.
        /// </summary>
        public static UIColor FromRGBA(nfloat red, nfloat green, nfloat blue, nfloat alpha)
            => new UIColor(red / 255f, green / 255f, blue / 255f, alpha);

        public static UIColor FromRGBA(int red, int green, int blue, float alpha)
            => new UIColor(red / 255f, green / 255f, blue / 255f, alpha);

        public static UIColor FromCGColor(CGColor color)
            => new UIColor(color.Components[0], color.Components[1], color.Components[2], color.Components[3]);

        public UIColor ColorWithAlpha(nfloat alpha) => new UIColor(R, G, B, alpha);

        public void GetRGBA(out nfloat red, out nfloat green, out nfloat blue, out nfloat alpha)
        {
            red = R;
            green = G;
            blue = B;
            alpha = A;
        }

        public virtual void SetFill() => UIGraphics.FillColor = this;

        /// <summary>
        /// Sets only the fill colour here, whereas UIKit's set makes the colour both the fill and
        /// the stroke colour.
        /// </summary>
        public virtual void SetColor() => UIGraphics.FillColor = this;

        public override bool Equals(object obj)
            => obj is UIColor other && other.R == R && other.G == G && other.B == B && other.A == A;

        public override int GetHashCode() => HashCode.Combine(R, G, B, A);

        public override string Description => $"UIExtendedSRGBColorSpace {R} {G} {B} {A}";
    }

    public enum UIImageRenderingMode : long
    {
        Automatic,
        AlwaysOriginal,
        AlwaysTemplate,
    }

    public enum UIImageOrientation : long
    {
        Up,
        Down,
        Left,
        Right,
        UpMirrored,
        DownMirrored,
        LeftMirrored,
        RightMirrored,
    }

    public partial class UIImage : NSObject
    {
        public UIImage()
        {
        }

        public UIImage(CGImage cgImage)
        {
            CGImage = cgImage;
            Size = cgImage == null ? CGSize.Empty : new CGSize((nfloat)cgImage.Width, (nfloat)cgImage.Height);
        }

        public UIImage(CGImage cgImage, nfloat scale, UIImageOrientation orientation) : this(cgImage)
        {
            CurrentScale = scale;
            Orientation = orientation;
        }

        public UIImage(NSData data) : this()
        {
            Data = data;
        }

        /// <summary>
        /// Keeps only the name and reads no file, so Data is null and Size empty, unlike UIKit,
        /// which loads the image from that path.
        /// </summary>
        public UIImage(string filename) : this()
        {
            Name = filename;
        }

        public string Name { get; private set; }

        public NSData Data { get; private set; }

        public CGSize Size { get; internal set; }

        public nfloat CurrentScale { get; private set; } = 1;

        public UIImageOrientation Orientation { get; private set; }

        public UIImageRenderingMode RenderingMode { get; private set; }

        public UIColor TintColor { get; private set; }

        public CGImage CGImage { get; private set; }

        // An image named in the bundle carries the data of its file there (name or name.png), if the bundle holds one.
        public static UIImage FromBundle(string name)
            => string.IsNullOrEmpty(name) ? null : new UIImage { Name = name, Data = BundleFile(name) is string file ? NSData.FromFile(file) : null };

        // A relative file name is looked up in the bundle folder, as given or with .png added.
        public static UIImage FromFile(string filename)
            => BundleFile(filename) is string file ? new UIImage { Name = filename, Data = NSData.FromFile(file) } : null;

        static string BundleFile(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var path = System.IO.Path.Combine(NSBundle.MainBundle.BundlePath, name);
            return System.IO.File.Exists(path) ? path : System.IO.File.Exists(path + ".png") ? path + ".png" : null;
        }

        public static UIImage LoadFromData(NSData data) => data == null || data.Length == 0 ? null : new UIImage { Data = data };

        /// <summary>
        /// Ignores scale, so CurrentScale stays 1, unlike UIKit, which gives the image that scale.
        /// </summary>
        public static UIImage LoadFromData(NSData data, nfloat scale) => LoadFromData(data);

        UIImage Copy() => new UIImage
        {
            Name = Name, Data = Data, Size = Size, CurrentScale = CurrentScale, Orientation = Orientation,
            RenderingMode = RenderingMode, TintColor = TintColor, CGImage = CGImage,
        };

        public UIImage ImageWithRenderingMode(UIImageRenderingMode renderingMode)
        {
            var image = Copy();
            image.RenderingMode = renderingMode;
            return image;
        }

        public UIImage ApplyTintColor(UIColor color)
        {
            var image = Copy();
            image.TintColor = color;
            return image;
        }

        public UIImage GetImageWithHorizontallyFlippedOrientation()
        {
            var image = Copy();
            image.Orientation = UIImageOrientation.UpMirrored;
            return image;
        }

        /// <summary>
        /// Returns the stored bytes as they are, whatever their format, or empty data; UIKit
        /// encodes the image afresh and can return null.
        /// </summary>
        public NSData AsPNG() => Data ?? new NSData();

        public NSData AsJPEG() => Data ?? new NSData();

        public NSData AsJPEG(nfloat compressionQuality) => AsJPEG();

        public virtual void Draw(CGRect rect)
        {
        }

        public virtual void Draw(CGPoint point)
        {
        }
    }
}
