// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: colours, fonts, images (blank, named),
// the screen, the device, insets, paths and the graphics context (nothing is drawn); a PDF context
// writes the text drawn into it as a PDF file (stubs/Server/Pdf.cs's writer).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIColor : NSObject
    {
        public UIColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        public UIColor(CGColor color)
            : this(color.Components[0], color.Components[1], color.Components[2], color.Components[3])
        {
        }

        public nfloat R { get; }

        public nfloat G { get; }

        public nfloat B { get; }

        public nfloat A { get; }

        public static UIColor Black => FromRGB(0, 0, 0);

        public static UIColor White => FromRGB(255, 255, 255);

        public static UIColor Clear => new UIColor(0, 0, 0, 0);

        public static UIColor Red => FromRGB(255, 0, 0);

        public static UIColor Green => FromRGB(0, 255, 0);

        public static UIColor Blue => FromRGB(0, 0, 255);

        public static UIColor Gray => FromWhiteAlpha((nfloat)0.5, 1);

        public static UIColor LightGray => FromWhiteAlpha((nfloat)(2.0 / 3), 1);

        public static UIColor DarkGray => FromWhiteAlpha((nfloat)(1.0 / 3), 1);

        public static UIColor SystemBlue => FromRGB(0, 122, 255);

        public static UIColor FromRGB(nfloat red, nfloat green, nfloat blue)
        {
            return new UIColor(red, green, blue, 1);
        }

        public static UIColor FromRGB(int red, int green, int blue)
        {
            return new UIColor((nfloat)(red / 255.0), (nfloat)(green / 255.0), (nfloat)(blue / 255.0), 1);
        }

        public static UIColor FromRGBA(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            return new UIColor(red, green, blue, alpha);
        }

        public static UIColor FromRGBA(int red, int green, int blue, int alpha)
        {
            return new UIColor((nfloat)(red / 255.0), (nfloat)(green / 255.0), (nfloat)(blue / 255.0), (nfloat)(alpha / 255.0));
        }

        /// <summary>
        /// P3 values are kept as given, without UIKit's conversion to extended sRGB.
        /// </summary>
        public static UIColor FromDisplayP3(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            return new UIColor(red, green, blue, alpha);
        }

        public static UIColor FromWhiteAlpha(nfloat white, nfloat alpha)
        {
            return new UIColor(white, white, white, alpha);
        }

        /// <summary>
        /// This stub gives a clear colour and drops the image, where UIKit returns a colour that
        /// tiles it.
        /// </summary>
        public static UIColor FromPatternImage(UIImage image)
        {
            return Clear;
        }

        public UIColor ColorWithAlpha(nfloat alpha)
        {
            return new UIColor(R, G, B, alpha);
        }

        public void GetRGBA(out nfloat red, out nfloat green, out nfloat blue, out nfloat alpha)
        {
            red = R;
            green = G;
            blue = B;
            alpha = A;
        }

        public CGColor CGColor => new CGColor(R, G, B, A);

        public override bool IsEqual(NSObject anObject)
        {
            return anObject is UIColor c && c.R == R && c.G == G && c.B == B && c.A == A;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(R, G, B, A);
        }

        public override string ToString()
        {
            return $"#{(int)(R * 255):x2}{(int)(G * 255):x2}{(int)(B * 255):x2}{(int)(A * 255):x2}";
        }
    }

    public class UIFont : NSObject
    {
        UIFont(string name, nfloat size)
        {
            Name = name;
            PointSize = size;
        }

        public string Name { get; }

        public string FamilyName => Name;

        public nfloat PointSize { get; }

        /// <summary>
        /// Line height here is a flat 1.2 times the point size, while UIKit takes it from the
        /// font's own metrics.
        /// </summary>
        public nfloat LineHeight => PointSize * (nfloat)1.2;

        /// <summary>
        /// Any name gives a font in this stub; UIKit returns null for a name it has no font for.
        /// </summary>
        public static UIFont FromName(string name, nfloat size)
        {
            return new UIFont(name, size);
        }

        public static UIFont SystemFontOfSize(nfloat size)
        {
            return new UIFont(".SFUI-Regular", size);
        }

        public static UIFont SystemFontOfSize(nfloat size, UIFontWeight weight)
        {
            return new UIFont(".SFUI-" + weight, size);
        }

        public static UIFont BoldSystemFontOfSize(nfloat size)
        {
            return new UIFont(".SFUI-Bold", size);
        }

        public static UIFont ItalicSystemFontOfSize(nfloat size)
        {
            return new UIFont(".SFUI-Italic", size);
        }

        public static UIFont PreferredBody => new UIFont(".SFUI-Regular", 17);

        public static UIFont PreferredFootnote => new UIFont(".SFUI-Regular", 13);

        public static UIFont PreferredHeadline => new UIFont(".SFUI-Semibold", 17);

        public static UIFont PreferredCaption1 => new UIFont(".SFUI-Regular", 12);

        public static UIFont PreferredSubheadline => new UIFont(".SFUI-Regular", 15);

        public UIFont WithSize(nfloat size)
        {
            return new UIFont(Name, size);
        }

        public override string ToString()
        {
            return $"{Name} {PointSize}";
        }
    }

    /// <summary>
    /// A blank image; it keeps the name it was loaded under.
    /// </summary>
    public class UIImage : NSObject
    {
        public UIImage()
        {
        }

        public UIImage(string filename)
        {
            Name = filename;
        }

        public UIImage(NSData data)
        {
            Data = data;
        }

        public UIImage(CGImage image)
        {
        }

        public string Name { get; private set; }

        public NSData Data { get; private set; }

        public CGSize Size { get; set; }

        public nfloat CurrentScale => 1;

        public UIImageRenderingMode RenderingMode { get; private set; }

        /// <summary>
        /// Any name gives an image here; UIKit returns null when no such image exists, as does
        /// GetSystemImage for an unknown symbol.
        /// </summary>
        public static UIImage FromBundle(string name)
        {
            return new UIImage(name);
        }

        public static UIImage FromFile(string filename)
        {
            return System.IO.File.Exists(filename) ? new UIImage(filename) : null;
        }

        public static UIImage LoadFromData(NSData data)
        {
            return new UIImage(data);
        }

        public static UIImage GetSystemImage(string name)
        {
            return new UIImage(name);
        }

        public UIImage ImageWithRenderingMode(UIImageRenderingMode renderingMode)
        {
            return new UIImage(Name) { Data = Data, Size = Size, RenderingMode = renderingMode };
        }

        /// <summary>
        /// CreateResizableImage ignores its cap insets and ApplyTintColor its colour; both return a
        /// plain copy.
        /// </summary>
        public UIImage CreateResizableImage(UIEdgeInsets capInsets)
        {
            return new UIImage(Name) { Data = Data, Size = Size, RenderingMode = RenderingMode };
        }

        public UIImage ApplyTintColor(UIColor color)
        {
            return new UIImage(Name) { Data = Data, Size = Size, RenderingMode = RenderingMode };
        }

        /// <summary>
        /// The bytes the image was loaded from come back unchanged, or empty data, rather than a
        /// freshly encoded PNG or JPEG.
        /// </summary>
        public NSData AsPNG()
        {
            return Data ?? new NSData();
        }

        public NSData AsJPEG(nfloat compressionQuality)
        {
            return Data ?? new NSData();
        }

        public override string ToString()
        {
            return Name ?? "image";
        }
    }

    public struct UIEdgeInsets : IEquatable<UIEdgeInsets>
    {
        public static readonly UIEdgeInsets Zero;

        public nfloat Top;

        public nfloat Left;

        public nfloat Bottom;

        public nfloat Right;

        public UIEdgeInsets(nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public CGRect InsetRect(CGRect rect)
        {
            return new CGRect(rect.X + Left, rect.Y + Top, rect.Width - Left - Right, rect.Height - Top - Bottom);
        }

        public bool Equals(UIEdgeInsets other) => Top == other.Top && Left == other.Left && Bottom == other.Bottom && Right == other.Right;

        public override bool Equals(object obj) => obj is UIEdgeInsets other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Top, Left, Bottom, Right);

        public static bool operator ==(UIEdgeInsets l, UIEdgeInsets r) => l.Equals(r);

        public static bool operator !=(UIEdgeInsets l, UIEdgeInsets r) => !l.Equals(r);
    }

    public struct UIOffset
    {
        public nfloat Horizontal;

        public nfloat Vertical;

        public UIOffset(nfloat horizontal, nfloat vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }
    }

    public class UIScreen : NSObject
    {
        public static UIScreen MainScreen { get; } = new UIScreen();

        /// <summary>
        /// Fixed bounds and scale, the same on every run, where UIKit reports the device's own
        /// screen.
        /// </summary>
        public CGRect Bounds => new CGRect(0, 0, 390, 844);

        public CGRect ApplicationFrame => Bounds;

        public nfloat Scale => 3;

        public nfloat NativeScale => 3;
    }

    public class UIDevice : NSObject
    {
        public static UIDevice CurrentDevice { get; } = new UIDevice();

        public string SystemVersion => "15.0";

        public string SystemName => "iOS";

        public string Model => "iPhone";

        public string Name => "iPhone";

        public UIUserInterfaceIdiom UserInterfaceIdiom => UIUserInterfaceIdiom.Phone;

        public NSUuid IdentifierForVendor { get; } = new NSUuid();

        public bool CheckSystemVersion(int major, int minor)
        {
            var version = new Version(SystemVersion);
            return version.Major > major || (version.Major == major && version.Minor >= minor);
        }
    }

    public class UIBezierPath : NSObject
    {
        public CGPath CGPath { get; } = new CGPath();

        public static UIBezierPath FromRect(CGRect rect)
        {
            var path = new UIBezierPath();
            path.CGPath.AddRect(rect);
            return path;
        }

        /// <summary>
        /// Rounded rectangles and ovals become plain rectangles; MoveTo, AddLineTo and ClosePath
        /// add nothing to the path.
        /// </summary>
        public static UIBezierPath FromRoundedRect(CGRect rect, nfloat cornerRadius)
        {
            return FromRect(rect);
        }

        public static UIBezierPath FromRoundedRect(CGRect rect, UIRectCorner corners, CGSize radii)
        {
            return FromRect(rect);
        }

        public static UIBezierPath FromOval(CGRect inRect)
        {
            return FromRect(inRect);
        }

        /// <summary>
        /// Starts at 0 here, where UIKit's default line width is 1.
        /// </summary>
        public nfloat LineWidth { get; set; }

        public void MoveTo(CGPoint point)
        {
        }

        public void AddLineTo(CGPoint point)
        {
        }

        public void ClosePath()
        {
        }

        public void Stroke()
        {
        }

        public void Fill()
        {
        }
    }

    public static class UIGraphics
    {
        static readonly CGContext _context = new CGContext();

        /// <summary>
        /// The same shared context comes back even when no context has been begun, where UIKit
        /// returns null.
        /// </summary>
        public static CGContext GetCurrentContext()
        {
            return _context;
        }

        public static void BeginImageContextWithOptions(CGSize size, bool opaque, nfloat scale)
        {
        }

        public static UIImage GetImageFromCurrentImageContext()
        {
            return new UIImage();
        }

        public static void EndImageContext()
        {
        }

        static string _pdfPath;
        static List<string> _pdfLines;

        public static void BeginPDFContext(string path, CGRect bounds, NSDictionary documentInfo)
        {
            _pdfPath = path;
            _pdfLines = new List<string>();
        }

        public static void BeginPDFPage()
        {
        }

        internal static void DrawPdfLines(IEnumerable<string> lines)
        {
            _pdfLines?.AddRange(lines);
        }

        /// <summary>
        /// Writes the file: one page, its first line drawn as the heading.
        /// </summary>
        public static void EndPDFContext()
        {
            File.WriteAllBytes(_pdfPath, PrisaLix.Stubs.Server.Pdf.Page(_pdfLines.FirstOrDefault(), _pdfLines.Skip(1)));
            _pdfLines = null;
        }
    }
}

namespace Foundation
{
    public class NSUuid : NSObject
    {
        readonly Guid _guid = Guid.NewGuid();

        public string AsString()
        {
            return _guid.ToString().ToUpperInvariant();
        }

        public override string ToString()
        {
            return AsString();
        }
    }
}
