// Stand-in for the iOS SDK (Xamarin.iOS CoreGraphics), headless: geometry values, colours,
// paths and a drawing context that draws nothing.
using System;
using System.Runtime.InteropServices;

namespace CoreGraphics
{
    public struct CGPoint : IEquatable<CGPoint>
    {
        public static readonly CGPoint Empty;

        public nfloat X;

        public nfloat Y;

        public CGPoint(nfloat x, nfloat y)
        {
            X = x;
            Y = y;
        }

        public CGPoint(double x, double y)
        {
            X = (nfloat)x;
            Y = (nfloat)y;
        }

        public bool IsEmpty => X == 0 && Y == 0;

        public bool Equals(CGPoint other) => X == other.X && Y == other.Y;

        public override bool Equals(object obj) => obj is CGPoint other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(X, Y);

        public static bool operator ==(CGPoint l, CGPoint r) => l.Equals(r);

        public static bool operator !=(CGPoint l, CGPoint r) => !l.Equals(r);

        public static CGPoint operator +(CGPoint l, CGSize r) => new CGPoint(l.X + r.Width, l.Y + r.Height);

        public static CGPoint operator -(CGPoint l, CGSize r) => new CGPoint(l.X - r.Width, l.Y - r.Height);

        public override string ToString() => $"{{X={X}, Y={Y}}}";
    }

    public struct CGSize : IEquatable<CGSize>
    {
        public static readonly CGSize Empty;

        public nfloat Width;

        public nfloat Height;

        public CGSize(nfloat width, nfloat height)
        {
            Width = width;
            Height = height;
        }

        public CGSize(double width, double height)
        {
            Width = (nfloat)width;
            Height = (nfloat)height;
        }

        public bool IsEmpty => Width == 0 && Height == 0;

        public bool Equals(CGSize other) => Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => obj is CGSize other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Width, Height);

        public static bool operator ==(CGSize l, CGSize r) => l.Equals(r);

        public static bool operator !=(CGSize l, CGSize r) => !l.Equals(r);

        public override string ToString() => $"{{Width={Width}, Height={Height}}}";
    }

    public struct CGRect : IEquatable<CGRect>
    {
        public static readonly CGRect Empty;

        public CGPoint Location;

        public CGSize Size;

        public CGRect(nfloat x, nfloat y, nfloat width, nfloat height)
        {
            Location = new CGPoint(x, y);
            Size = new CGSize(width, height);
        }

        public CGRect(double x, double y, double width, double height)
            : this((nfloat)x, (nfloat)y, (nfloat)width, (nfloat)height)
        {
        }

        public CGRect(CGPoint location, CGSize size)
        {
            Location = location;
            Size = size;
        }

        public static CGRect FromLTRB(nfloat left, nfloat top, nfloat right, nfloat bottom)
        {
            return new CGRect(left, top, right - left, bottom - top);
        }

        public nfloat X { get => Location.X; set => Location.X = value; }

        public nfloat Y { get => Location.Y; set => Location.Y = value; }

        public nfloat Width { get => Size.Width; set => Size.Width = value; }

        public nfloat Height { get => Size.Height; set => Size.Height = value; }

        public nfloat Left => X;

        public nfloat Top => Y;

        public nfloat Right => X + Width;

        public nfloat Bottom => Y + Height;

        public bool IsEmpty => Width <= 0 || Height <= 0;

        /// <summary>
        /// Takes X as it stands, whereas Core Graphics' CGRectGetMinX and CGRectGetMaxX first
        /// standardize the rect; here (10, 0, -4, 1) gives MinX 10 and MaxX 6, where Core Graphics
        /// gives 6 and 10.
        /// </summary>
        public nfloat GetMinX() => X;

        public nfloat GetMidX() => X + Width / 2;

        public nfloat GetMaxX() => X + Width;

        public nfloat GetMinY() => Y;

        public nfloat GetMidY() => Y + Height / 2;

        public nfloat GetMaxY() => Y + Height;

        public bool Contains(CGPoint point) => point.X >= X && point.X < Right && point.Y >= Y && point.Y < Bottom;

        public bool IntersectsWith(CGRect rect) => rect.X < Right && X < rect.Right && rect.Y < Bottom && Y < rect.Bottom;

        public CGRect Inset(nfloat dx, nfloat dy) => new CGRect(X + dx, Y + dy, Width - 2 * dx, Height - 2 * dy);

        public void Offset(nfloat dx, nfloat dy)
        {
            X += dx;
            Y += dy;
        }

        public bool Equals(CGRect other) => Location == other.Location && Size == other.Size;

        public override bool Equals(object obj) => obj is CGRect other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Location, Size);

        public static bool operator ==(CGRect l, CGRect r) => l.Equals(r);

        public static bool operator !=(CGRect l, CGRect r) => !l.Equals(r);

        public override string ToString() => $"{{X={X},Y={Y},Width={Width},Height={Height}}}";
    }

    /// <summary>
    /// Only the four Make factories and IsIdentity exist here; the platform struct also multiplies,
    /// inverts and applies transforms to points and rects.
    /// </summary>
    public struct CGAffineTransform
    {
        public nfloat xx, yx, xy, yy, x0, y0;

        public CGAffineTransform(nfloat xx, nfloat yx, nfloat xy, nfloat yy, nfloat x0, nfloat y0)
        {
            this.xx = xx;
            this.yx = yx;
            this.xy = xy;
            this.yy = yy;
            this.x0 = x0;
            this.y0 = y0;
        }

        public static CGAffineTransform MakeIdentity() => new CGAffineTransform(1, 0, 0, 1, 0, 0);

        public static CGAffineTransform MakeRotation(nfloat angle)
        {
            var cos = (nfloat)Math.Cos((double)angle);
            var sin = (nfloat)Math.Sin((double)angle);
            return new CGAffineTransform(cos, sin, -sin, cos, 0, 0);
        }

        public static CGAffineTransform MakeScale(nfloat sx, nfloat sy) => new CGAffineTransform(sx, 0, 0, sy, 0, 0);

        public static CGAffineTransform MakeTranslation(nfloat tx, nfloat ty) => new CGAffineTransform(1, 0, 0, 1, tx, ty);

        public bool IsIdentity => xx == 1 && yx == 0 && xy == 0 && yy == 1 && x0 == 0 && y0 == 0;
    }

    public class CGColor : Foundation.NSObject
    {
        public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            Components = new[] { red, green, blue, alpha };
        }

        public CGColor(nfloat red, nfloat green, nfloat blue)
            : this(red, green, blue, 1)
        {
        }

        public nfloat[] Components { get; }

        public nfloat Alpha => Components[3];
    }

    /// <summary>
    /// Has no members, while a real CGImage reports Width, Height and its pixel data.
    /// </summary>
    public class CGImage : Foundation.NSObject
    {
    }

    public enum CGPathDrawingMode
    {
        Fill,
        EOFill,
        Stroke,
        FillStroke,
        EOFillStroke,
    }

    public enum CGLineCap
    {
        Butt,
        Round,
        Square,
    }

    public enum CGLineJoin
    {
        Miter,
        Round,
        Bevel,
    }

    public class CGPath : Foundation.NSObject
    {
        /// <summary>
        /// Only AddRect grows this box, because the point and line calls below do nothing, so a
        /// path of lines reports an empty box; an empty path gives CGRect.Empty (all zeros) where
        /// Core Graphics gives CGRect.Null.
        /// </summary>
        public CGRect BoundingBox { get; private set; }

        public void AddRect(CGRect rect)
        {
            // A box of zero width or height counts as empty and is replaced, so AddRect of (5, 5,
            // 0, 10) then (20, 20, 1, 1) leaves (20, 20, 1, 1), where Core Graphics' box would
            // span both rects.
            BoundingBox = BoundingBox.IsEmpty ? rect : CGRect.FromLTRB((nfloat)Math.Min((double)BoundingBox.Left, (double)rect.Left), (nfloat)Math.Min((double)BoundingBox.Top, (double)rect.Top), (nfloat)Math.Max((double)BoundingBox.Right, (double)rect.Right), (nfloat)Math.Max((double)BoundingBox.Bottom, (double)rect.Bottom));
        }

        public void MoveToPoint(nfloat x, nfloat y)
        {
        }

        public void AddLineToPoint(nfloat x, nfloat y)
        {
        }

        public void CloseSubpath()
        {
        }
    }

    /// <summary>
    /// A context that takes every drawing call and draws nothing.
    /// </summary>
    public class CGContext : Foundation.NSObject
    {
        public void SetStrokeColor(CGColor color)
        {
        }

        public void SetFillColor(CGColor color)
        {
        }

        public void SetLineWidth(nfloat w)
        {
        }

        public void SetLineCap(CGLineCap cap)
        {
        }

        public void SetLineDash(nfloat phase, nfloat[] lengths)
        {
        }

        public void SetLineDash(nfloat phase, nfloat[] lengths, int count)
        {
        }

        public void AddPath(CGPath path)
        {
        }

        public void DrawPath(CGPathDrawingMode mode)
        {
        }

        public void MoveTo(nfloat x, nfloat y)
        {
        }

        public void AddLineToPoint(nfloat x, nfloat y)
        {
        }

        public void BeginPath()
        {
        }

        public void ClosePath()
        {
        }

        public void AddRect(CGRect rect)
        {
        }

        public void StrokePath()
        {
        }

        public void FillRect(CGRect rect)
        {
        }

        public void SaveState()
        {
        }

        public void RestoreState()
        {
        }
    }
}
