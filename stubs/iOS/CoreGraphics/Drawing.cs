// Stands in for Xamarin.iOS CoreGraphics drawing: CGColor, CGColorSpace, CGImage, CGPath, CGContext, CGBitmapContext.
// There is no screen, so a context keeps its size and state and draws nothing; an image knows its size.
using System;
using Foundation;
using ObjCRuntime;

namespace CoreGraphics
{
    public enum CGBlendMode
    {
        Normal,
        Multiply,
        Screen,
        Overlay,
    }

    public enum CGImageAlphaInfo : uint
    {
        None,
        PremultipliedLast,
        PremultipliedFirst,
        Last,
        First,
        NoneSkipLast,
        NoneSkipFirst,
        Only,
    }

    public class CGColor : NSObject
    {
        public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            Components = new[] { red, green, blue, alpha };
        }

        public nfloat[] Components { get; }

        public nfloat Alpha => Components[3];

        public override bool Equals(object obj) => obj is CGColor other && other.Components.AsSpan().SequenceEqual(Components);

        public override int GetHashCode() => HashCode.Combine(Components[0], Components[1], Components[2], Components[3]);
    }

    public class CGColorSpace : NSObject
    {
        public static CGColorSpace CreateDeviceRGB() => new CGColorSpace();
    }

    public class CGImage : NSObject
    {
        public CGImage(nint width, nint height)
        {
            Width = width;
            Height = height;
        }

        public nint Width { get; }
        public nint Height { get; }
    }

    public class CGPath : NSObject
    {
        /// <summary>
        /// Set directly here; in CoreGraphics it is read-only and computed from the path's points.
        /// </summary>
        public CGRect BoundingBox { get; set; }
    }

    public class CGContext : NSObject
    {
        public CGContext(CGSize size)
        {
            Size = size;
        }

        public CGSize Size { get; }
        public nfloat Alpha { get; private set; } = 1;
        public CGBlendMode BlendMode { get; private set; }
        public CGColor FillColor { get; private set; }
        public CGAffineTransform Transform { get; private set; } = CGAffineTransform.MakeIdentity();

        public void ScaleCTM(nfloat sx, nfloat sy) => Transform = CGAffineTransform.MakeScale(sx, sy) * Transform;
        public void TranslateCTM(nfloat tx, nfloat ty) => Transform = CGAffineTransform.MakeTranslation(tx, ty) * Transform;
        public void SetAlpha(nfloat alpha) => Alpha = alpha;
        public void SetBlendMode(CGBlendMode mode) => BlendMode = mode;
        public void SetFillColor(CGColor color) => FillColor = color;
        public void FillRect(CGRect rect) { }
        public void DrawImage(CGRect rect, CGImage image) { }
    }

    public class CGBitmapContext : CGContext
    {
        readonly byte[] _data;

        /// <summary>
        /// Ignores bitsPerComponent, bytesPerRow, colour space and alpha info and never writes to
        /// data, where CoreGraphics refuses unsupported combinations and renders into the buffer.
        /// </summary>
        public CGBitmapContext(byte[] data, nint width, nint height, nint bitsPerComponent, nint bytesPerRow, CGColorSpace colorSpace, CGImageAlphaInfo bitmapInfo)
            : base(new CGSize((nfloat)width, (nfloat)height))
        {
            _data = data;
        }

        public CGImage ToImage() => new CGImage((nint)Size.Width, (nint)Size.Height);
    }
}

namespace ImageIO
{
    public enum CGImagePropertyOrientation : uint
    {
        Up = 1,
        UpMirrored,
        Down,
        DownMirrored,
        LeftMirrored,
        Right,
        RightMirrored,
        Left,
    }
}
