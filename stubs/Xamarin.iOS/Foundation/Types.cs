// Stand-in for the iOS SDK (Xamarin.iOS Foundation), headless: strings, numbers, dates, data,
// URLs, collections, errors, index paths and rectangles (NSValue), each holding its .NET value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Foundation
{
    public class NSString : NSObject, INSCopying, INSCoding
    {
        readonly string _value;

        public NSString()
            : this(string.Empty)
        {
        }

        public NSString(string str)
        {
            _value = str ?? string.Empty;
        }

        public nint Length => _value.Length;

        /// <summary>
        /// Copies the text into unmanaged UTF-16 memory, which FromHandle reads back and
        /// ReleaseNative frees, whereas iOS creates a native NSString and returns its handle.
        /// </summary>
        public static IntPtr CreateNative(string str)
        {
            return str == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(str);
        }

        public static void ReleaseNative(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(handle);
            }
        }

        public static string FromHandle(IntPtr handle)
        {
            return handle == IntPtr.Zero ? null : Marshal.PtrToStringUni(handle);
        }

        public static implicit operator string(NSString str)
        {
            return str?._value;
        }

        public static explicit operator NSString(string str)
        {
            return str == null ? null : new NSString(str);
        }

        public override bool IsEqual(NSObject anObject)
        {
            return anObject is NSString other && other._value == _value;
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public override string ToString()
        {
            return _value;
        }
    }

    public class NSNumber : NSObject, INSCopying, INSCoding
    {
        readonly object _value;

        public NSNumber(double value)
        {
            _value = value;
        }

        public NSNumber(int value)
        {
            _value = value;
        }

        public NSNumber(long value)
        {
            _value = value;
        }

        public NSNumber(bool value)
        {
            _value = value;
        }

        public static NSNumber FromBoolean(bool value)
        {
            return new NSNumber(value);
        }

        public static NSNumber FromDouble(double value)
        {
            return new NSNumber(value);
        }

        public static NSNumber FromInt32(int value)
        {
            return new NSNumber(value);
        }

        public bool BoolValue => Convert.ToBoolean(_value);

        public double DoubleValue => Convert.ToDouble(_value);

        public int Int32Value => Convert.ToInt32(_value);

        public long Int64Value => Convert.ToInt64(_value);

        public nint NIntValue => (nint)Convert.ToInt64(_value);

        /// <summary>
        /// The boxed values are compared together with their types, so an NSNumber of int 1 differs
        /// from one of double 1.0, whereas iOS compares numbers by value and treats them as equal.
        /// </summary>
        public override bool IsEqual(NSObject anObject)
        {
            return anObject is NSNumber other && Equals(other._value, _value);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public override string ToString()
        {
            return Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class NSDate : NSObject, INSCopying, INSCoding
    {
        static readonly DateTime ReferenceDate = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public NSDate()
            : this(DateTime.UtcNow)
        {
        }

        NSDate(DateTime utc)
        {
            SecondsSinceReferenceDate = (utc - ReferenceDate).TotalSeconds;
        }

        public double SecondsSinceReferenceDate { get; }

        public static NSDate Now => new NSDate();

        public static NSDate FromTimeIntervalSinceReferenceDate(double secs)
        {
            return new NSDate(ReferenceDate.AddSeconds(secs));
        }

        public static NSDate FromTimeIntervalSinceNow(double secs)
        {
            return new NSDate(DateTime.UtcNow.AddSeconds(secs));
        }

        public static implicit operator DateTime(NSDate d)
        {
            return ReferenceDate.AddSeconds(d.SecondsSinceReferenceDate);
        }

        public static explicit operator NSDate(DateTime dt)
        {
            return new NSDate(dt.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(dt, DateTimeKind.Local).ToUniversalTime() : dt.ToUniversalTime());
        }

        public override bool IsEqual(NSObject anObject)
        {
            return anObject is NSDate other && other.SecondsSinceReferenceDate == SecondsSinceReferenceDate;
        }

        public override int GetHashCode()
        {
            return SecondsSinceReferenceDate.GetHashCode();
        }

        public override string ToString()
        {
            return ((DateTime)this).ToString("yyyy-MM-dd HH:mm:ss +0000");
        }
    }

    public class NSValue : NSObject
    {
        NSValue(CoreGraphics.CGRect rect)
        {
            CGRectValue = rect;
        }

        public CoreGraphics.CGRect CGRectValue { get; }

        public static NSValue FromCGRect(CoreGraphics.CGRect rect)
        {
            return new NSValue(rect);
        }
    }

    public class NSData : NSObject, IEnumerable<byte>, INSCopying, INSCoding
    {
        readonly byte[] _bytes;

        public NSData()
            : this(new byte[0])
        {
        }

        NSData(byte[] bytes)
        {
            _bytes = bytes;
        }

        public nuint Length => (nuint)_bytes.Length;

        public static NSData FromArray(byte[] buffer)
        {
            return new NSData((byte[])buffer.Clone());
        }

        public static NSData FromString(string s)
        {
            return new NSData(System.Text.Encoding.UTF8.GetBytes(s));
        }

        public static NSData FromStream(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return new NSData(memory.ToArray());
        }

        public static NSData FromFile(string path)
        {
            return File.Exists(path) ? new NSData(File.ReadAllBytes(path)) : null;
        }

        public byte[] ToArray()
        {
            return (byte[])_bytes.Clone();
        }

        public Stream AsStream()
        {
            return new MemoryStream(_bytes, false);
        }

        /// <summary>
        /// The auxiliaryFile flag is ignored and the result is always true: a failed write throws
        /// from File.WriteAllBytes instead of returning false as on iOS.
        /// </summary>
        public bool Save(string file, bool auxiliaryFile)
        {
            File.WriteAllBytes(file, _bytes);
            return true;
        }

        public IEnumerator<byte> GetEnumerator()
        {
            return ((IEnumerable<byte>)_bytes).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return "<" + string.Concat(_bytes.Select(b => b.ToString("x2"))) + ">";
        }
    }

    public class NSUrl : NSObject, INSCopying, INSCoding
    {
        public NSUrl(string urlString)
        {
            AbsoluteString = urlString;
        }

        /// <summary>
        /// The isDir flag is ignored, so no trailing slash is added for a directory as iOS does.
        /// </summary>
        public NSUrl(string path, bool isDir)
        {
            AbsoluteString = new Uri(System.IO.Path.GetFullPath(path)).AbsoluteUri;
        }

        /// <summary>
        /// Only null gives null here; iOS also returns null for a malformed string, which this stub
        /// accepts unchecked.
        /// </summary>
        public static NSUrl FromString(string s)
        {
            return s == null ? null : new NSUrl(s);
        }

        public static NSUrl FromFilename(string path)
        {
            return new NSUrl(path, false);
        }

        public string AbsoluteString { get; }

        public string Scheme => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var uri) ? uri.Scheme : null;

        public string Host => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var uri) ? uri.Host : null;

        public string Path => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var uri) ? Uri.UnescapeDataString(uri.AbsolutePath) : AbsoluteString;

        public string Query => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var uri) ? uri.Query.TrimStart('?') : null;

        public bool IsFileUrl => Scheme == "file";

        public static implicit operator Uri(NSUrl url)
        {
            return url == null ? null : new Uri(url.AbsoluteString, UriKind.RelativeOrAbsolute);
        }

        public static implicit operator NSUrl(Uri uri)
        {
            return uri == null ? null : new NSUrl(uri.OriginalString);
        }

        public override bool IsEqual(NSObject anObject)
        {
            return anObject is NSUrl other && other.AbsoluteString == AbsoluteString;
        }

        public override int GetHashCode()
        {
            return AbsoluteString?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return AbsoluteString;
        }
    }

    /// <summary>
    /// What the user was doing, handed to the app that continues it: a web page for a link the
    /// app opens (a universal link).
    /// </summary>
    public class NSUserActivity : NSObject
    {
        public NSUserActivity(string activityType)
        {
            ActivityType = activityType;
        }

        public string ActivityType { get; }

        public NSUrl WebPageUrl { get; set; }
    }

    public static class NSUserActivityType
    {
        public static NSString BrowsingWeb { get; } = new NSString("NSUserActivityTypeBrowsingWeb");
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest()
        {
        }

        public NSUrlRequest(NSUrl url)
        {
            Url = url;
        }

        public static NSUrlRequest FromUrl(NSUrl url)
        {
            return new NSUrlRequest(url);
        }

        public NSUrl Url { get; }
    }

    public class NSError : NSObject
    {
        public NSError()
        {
        }

        public NSError(NSString domain, nint code, NSDictionary userInfo = null)
        {
            Domain = domain;
            Code = code;
            UserInfo = userInfo ?? new NSDictionary();
        }

        public static NSError FromDomain(NSString domain, nint code, NSDictionary userInfo = null)
        {
            return new NSError(domain, code, userInfo);
        }

        public string Domain { get; }

        public nint Code { get; }

        public NSDictionary UserInfo { get; }

        public string LocalizedDescription => UserInfo?["NSLocalizedDescription"]?.ToString() ?? $"The operation couldn't be completed. ({Domain} error {Code}.)";

        public string LocalizedFailureReason => UserInfo?["NSLocalizedFailureReason"]?.ToString();

        public override string Description => $"Error Domain={Domain} Code={Code} \"{LocalizedDescription}\"";

        public override string ToString()
        {
            return LocalizedDescription;
        }
    }

    public class NSIndexPath : NSObject, INSCopying, INSCoding
    {
        NSIndexPath(nint row, nint section)
        {
            Row = row;
            Section = section;
        }

        public static NSIndexPath FromRowSection(nint row, nint section)
        {
            return new NSIndexPath(row, section);
        }

        public static NSIndexPath FromItemSection(nint item, nint section)
        {
            return new NSIndexPath(item, section);
        }

        public nint Row { get; }

        public nint Item => Row;

        public nint Section { get; }

        public override bool IsEqual(NSObject anObject)
        {
            return anObject is NSIndexPath other && other.Row == Row && other.Section == Section;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Row, Section);
        }

        public override string ToString()
        {
            return $"[{Section}, {Row}]";
        }
    }

    public class NSIndexSet : NSObject, IEnumerable<nuint>
    {
        readonly SortedSet<nuint> _indexes = new SortedSet<nuint>();

        public NSIndexSet()
        {
        }

        public NSIndexSet(nuint index)
        {
            _indexes.Add(index);
        }

        public static NSIndexSet FromIndex(nint index)
        {
            return new NSIndexSet((nuint)index);
        }

        public static NSIndexSet FromNSRange(NSRange range)
        {
            var set = new NSIndexSet();
            for (var i = range.Location; i < range.Location + range.Length; i++)
            {
                set._indexes.Add((nuint)i);
            }
            return set;
        }

        public nuint Count => (nuint)_indexes.Count;

        public IEnumerator<nuint> GetEnumerator()
        {
            return _indexes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public struct NSRange
    {
        public nint Location;

        public nint Length;

        public NSRange(nint start, nint len)
        {
            Location = start;
            Length = len;
        }

        public override string ToString()
        {
            return $"[{Location}, {Length}]";
        }
    }

    public class NSCoder : NSObject
    {
    }

    public class NSBundle : NSObject
    {
        NSBundle(string path)
        {
            BundlePath = path;
        }

        public static NSBundle MainBundle { get; } = new NSBundle(AppContext.BaseDirectory);

        public string BundlePath { get; }

        public string ResourcePath => BundlePath;

        /// <summary>
        /// Always empty here, unlike iOS, where it holds the keys of the app's Info.plist.
        /// </summary>
        public NSDictionary InfoDictionary { get; } = new NSDictionary();

        /// <summary>
        /// Only the exact file in the bundle directory is checked, whereas iOS also searches the
        /// localized .lproj folders.
        /// </summary>
        public string PathForResource(string name, string ofType)
        {
            var file = Path.Combine(BundlePath, string.IsNullOrEmpty(ofType) ? name : name + "." + ofType);
            return File.Exists(file) ? file : null;
        }

        public NSUrl GetUrlForResource(string name, string fileExtension)
        {
            var path = PathForResource(name, fileExtension);
            return path == null ? null : NSUrl.FromFilename(path);
        }

        public NSUrl GetUrlForResource(string name, string fileExtension, string subdirectory)
        {
            return GetUrlForResource(string.IsNullOrEmpty(subdirectory) ? name : Path.Combine(subdirectory, name), fileExtension);
        }

        public NSObject ObjectForInfoDictionary(string key)
        {
            return InfoDictionary[key];
        }

        /// <summary>
        /// No strings table is consulted: the result is value, or key when value is null or empty,
        /// which on iOS happens only when the key is missing from the table.
        /// </summary>
        public string LocalizedString(string key, string value, string table)
        {
            return string.IsNullOrEmpty(value) ? key : value;
        }
    }

    public class NSHttpCookie : NSObject
    {
        public NSHttpCookie(string name, string value, string path = "/", string domain = null)
        {
            Name = name;
            Value = value;
            Path = path;
            Domain = domain;
        }

        public string Name { get; }

        public string Value { get; }

        public string Path { get; }

        public string Domain { get; }
    }

    public class NSHttpCookieStorage : NSObject
    {
        readonly List<NSHttpCookie> _cookies = new List<NSHttpCookie>();

        public static NSHttpCookieStorage SharedStorage { get; } = new NSHttpCookieStorage();

        public NSHttpCookie[] Cookies => _cookies.ToArray();

        public void SetCookie(NSHttpCookie cookie)
        {
            _cookies.RemoveAll(c => c.Name == cookie.Name && c.Domain == cookie.Domain);
            _cookies.Add(cookie);
        }

        public void DeleteCookie(NSHttpCookie cookie)
        {
            _cookies.Remove(cookie);
        }
    }

    public class NSOperation : NSObject
    {
    }

    public class NSPredicate : NSObject
    {
    }
}
