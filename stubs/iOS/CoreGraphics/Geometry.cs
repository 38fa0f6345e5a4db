// Stands in for Xamarin.iOS CoreGraphics geometry: CGPoint, CGSize, CGRect and CGAffineTransform, in nfloat.
using System;
using System.Runtime.InteropServices;

namespace CoreGraphics
{
    public struct CGPoint : IEquatable<CGPoint>
    {
        public static readonly CGPoint Empty = default;

        public CGPoint(nfloat x, nfloat y) { X = x; Y = y; }
        public CGPoint(double x, double y) { X = (nfloat)x; Y = (nfloat)y; }
        public CGPoint(float x, float y) { X = x; Y = y; }

        public nfloat X { get; set; }
        public nfloat Y { get; set; }
        public bool IsEmpty => X == 0 && Y == 0;

        public static bool operator ==(CGPoint l, CGPoint r) => l.X == r.X && l.Y == r.Y;
        public static bool operator !=(CGPoint l, CGPoint r) => !(l == r);
        public static CGPoint operator +(CGPoint l, CGSize r) => new CGPoint(l.X + r.Width, l.Y + r.Height);
        public static CGPoint operator -(CGPoint l, CGSize r) => new CGPoint(l.X - r.Width, l.Y - r.Height);
        public bool Equals(CGPoint other) => this == other;
        public override bool Equals(object obj) => obj is CGPoint other && this == other;
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public override string ToString() => $"{{X={X}, Y={Y}}}";
    }

    public struct CGSize : IEquatable<CGSize>
    {
        public static readonly CGSize Empty = default;

        public CGSize(nfloat width, nfloat height) { Width = width; Height = height; }
        public CGSize(double width, double height) { Width = (nfloat)width; Height = (nfloat)height; }
        public CGSize(float width, float height) { Width = width; Height = height; }

        public nfloat Width { get; set; }
        public nfloat Height { get; set; }
        public bool IsEmpty => Width == 0 && Height == 0;

        public static implicit operator CGSize(System.Drawing.Size size) => new CGSize(size.Width, size.Height);
        public static implicit operator CGSize(System.Drawing.SizeF size) => new CGSize(size.Width, size.Height);
        public static bool operator ==(CGSize l, CGSize r) => l.Width == r.Width && l.Height == r.Height;
        public static bool operator !=(CGSize l, CGSize r) => !(l == r);
        public bool Equals(CGSize other) => this == other;
        public override bool Equals(object obj) => obj is CGSize other && this == other;
        public override int GetHashCode() => HashCode.Combine(Width, Height);
        public override string ToString() => $"{{Width={Width}, Height={Height}}}";
    }

    public struct CGRect : IEquatable<CGRect>
    {
        public static readonly CGRect Empty = default;

        public CGRect(nfloat x, nfloat y, nfloat width, nfloat height) { X = x; Y = y; Width = width; Height = height; }
        public CGRect(double x, double y, double width, double height) : this((nfloat)x, (nfloat)y, (nfloat)width, (nfloat)height) { }
        public CGRect(float x, float y, float width, float height) : this((nfloat)x, (nfloat)y, (nfloat)width, (nfloat)height) { }
        public CGRect(CGPoint location, CGSize size) : this(location.X, location.Y, size.Width, size.Height) { }

        public nfloat X { get; set; }
        public nfloat Y { get; set; }
        public nfloat Width { get; set; }
        public nfloat Height { get; set; }

        public CGPoint Location
        {
            get => new CGPoint(X, Y);
            set { X = value.X; Y = value.Y; }
        }

        public CGSize Size
        {
            get => new CGSize(Width, Height);
            set { Width = value.Width; Height = value.Height; }
        }

        public nfloat Left => X;
        public nfloat Top => Y;
        public nfloat Right => X + Width;
        public nfloat Bottom => Y + Height;
        /// <summary>
        /// These take X and Width as they stand, so a negative width gives a min above the max (X
        /// 10, Width -4: min 10, max 6), unlike CGRectGetMinX and its siblings, which standardise
        /// the rectangle first.
        /// </summary>
        public nfloat GetMinX() => X;
        public nfloat GetMinY() => Y;
        public nfloat GetMidX() => X + Width / 2;
        public nfloat GetMidY() => Y + Height / 2;
        public nfloat GetMaxX() => X + Width;
        public nfloat GetMaxY() => Y + Height;
        public bool IsEmpty => Width <= 0 || Height <= 0;

        public bool Contains(CGPoint point) => point.X >= X && point.X < X + Width && point.Y >= Y && point.Y < Y + Height;

        public bool Contains(CGRect rect) => rect.X >= X && rect.Y >= Y && rect.Right <= Right && rect.Bottom <= Bottom;

        public bool IntersectsWith(CGRect rect) => rect.X < Right && X < rect.Right && rect.Y < Bottom && Y < rect.Bottom;

        /// <summary>
        /// The result can have a negative size, e.g. (0,0,10,10) inset by 6 gives (6,6,-2,-2),
        /// where CGRectInset returns the null rectangle in that case.
        /// </summary>
        public CGRect Inset(nfloat dx, nfloat dy) => new CGRect(X + dx, Y + dy, Width - 2 * dx, Height - 2 * dy);

        /// <summary>
        /// Does not standardise negative sizes or skip a null rectangle, as CGRectUnion does by
        /// returning the other rectangle.
        /// </summary>
        public static CGRect Union(CGRect a, CGRect b)
        {
            var x = NFloat.Min(a.X, b.X);
            var y = NFloat.Min(a.Y, b.Y);
            return new CGRect(x, y, NFloat.Max(a.Right, b.Right) - x, NFloat.Max(a.Bottom, b.Bottom) - y);
        }

        public static implicit operator CGRect(System.Drawing.RectangleF rect) => new CGRect(rect.X, rect.Y, rect.Width, rect.Height);
        public static implicit operator CGRect(System.Drawing.Rectangle rect) => new CGRect(rect.X, rect.Y, rect.Width, rect.Height);
        public static bool operator ==(CGRect l, CGRect r) => l.Location == r.Location && l.Size == r.Size;
        public static bool operator !=(CGRect l, CGRect r) => !(l == r);
        public bool Equals(CGRect other) => this == other;
        public override bool Equals(object obj) => obj is CGRect other && this == other;
        public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);
        public override string ToString() => $"{{X={X},Y={Y},Width={Width},Height={Height}}}";
    }

    public struct CGAffineTransform
    {
        public nfloat A, B, C, D, Tx, Ty;

        public CGAffineTransform(nfloat a, nfloat b, nfloat c, nfloat d, nfloat tx, nfloat ty)
        {
            A = a; B = b; C = c; D = d; Tx = tx; Ty = ty;
        }

        public bool IsIdentity => A == 1 && B == 0 && C == 0 && D == 1 && Tx == 0 && Ty == 0;

        public static CGAffineTransform MakeIdentity() => new CGAffineTransform(1, 0, 0, 1, 0, 0);
        public static CGAffineTransform MakeScale(nfloat sx, nfloat sy) => new CGAffineTransform(sx, 0, 0, sy, 0, 0);
        public static CGAffineTransform MakeTranslation(nfloat tx, nfloat ty) => new CGAffineTransform(1, 0, 0, 1, tx, ty);
        public static CGAffineTransform MakeRotation(nfloat angle)
            => new CGAffineTransform((nfloat)Math.Cos(angle), (nfloat)Math.Sin(angle), -(nfloat)Math.Sin(angle), (nfloat)Math.Cos(angle), 0, 0);

        public static CGAffineTransform operator *(CGAffineTransform a, CGAffineTransform b)
            => new CGAffineTransform(a.A * b.A + a.B * b.C, a.A * b.B + a.B * b.D, a.C * b.A + a.D * b.C, a.C * b.B + a.D * b.D,
                a.Tx * b.A + a.Ty * b.C + b.Tx, a.Tx * b.B + a.Ty * b.D + b.Ty);

        public CGPoint TransformPoint(CGPoint point) => new CGPoint(A * point.X + C * point.Y + Tx, B * point.X + D * point.Y + Ty);
    }
}
