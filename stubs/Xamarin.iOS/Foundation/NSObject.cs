// Stand-in for the iOS SDK (Xamarin.iOS Foundation), headless: NSObject and the Foundation
// attributes. There is no Objective-C runtime; a handle is only a number that names the object.
using System;
using System.Collections.Generic;
using System.Threading;
using UIKit;

namespace Foundation
{
    public sealed class NSObjectFlag
    {
        public static readonly NSObjectFlag Empty = null;

        NSObjectFlag()
        {
        }
    }

    public class NSObject : IDisposable, IEquatable<NSObject>, ObjCRuntime.INativeObject
    {
        static long _lastHandle;
        static readonly Dictionary<IntPtr, WeakReference<NSObject>> _objects = new Dictionary<IntPtr, WeakReference<NSObject>>();
        Dictionary<string, object> _values;

        public NSObject()
        {
            Handle = new IntPtr(Interlocked.Increment(ref _lastHandle));
            lock (_objects)
            {
                _objects[Handle] = new WeakReference<NSObject>(this);
            }
        }

        /// <summary>
        /// The handle argument is ignored: this makes a fresh object with a new number of its own,
        /// whereas Xamarin.iOS wraps the existing native object the handle points to.
        /// </summary>
        public NSObject(IntPtr handle)
            : this()
        {
        }

        protected NSObject(NSObjectFlag x)
            : this()
        {
        }

        public IntPtr Handle { get; private set; }

        public virtual IntPtr ClassHandle => IntPtr.Zero;

        public virtual string Description => ToString();

        public virtual string DebugDescription => Description;

        public bool IsDisposed { get; private set; }

        public static T GetNSObject<T>(IntPtr handle) where T : NSObject
        {
            lock (_objects)
            {
                // Only objects made in this process that are still alive are found, and any other
                // handle gives null, where Xamarin.iOS would create a managed wrapper for the
                // native object.
                return _objects.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var obj) ? obj as T : null;
            }
        }

        public static NSObject FromObject(object obj)
        {
            switch (obj)
            {
                case null:
                    return null;
                case NSObject ns:
                    return ns;
                case string s:
                    return new NSString(s);
                case bool b:
                    return NSNumber.FromBoolean(b);
                case DateTime d:
                    return (NSDate)d;
                case IConvertible c:
                    return new NSNumber(Convert.ToDouble(c));
                default:
                    return new NSString(obj.ToString());
            }
        }

        public virtual NSObject ValueForKey(NSString key)
        {
            return _values != null && _values.TryGetValue(key.ToString(), out var value) ? FromObject(value) : null;
        }

        public virtual void SetValueForKey(NSObject value, NSString key)
        {
            (_values ??= new Dictionary<string, object>())[key.ToString()] = value;
        }

        public void InvokeOnMainThread(Action action)
        {
            MainLoop.Invoke(action);
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            MainLoop.Post(action);
        }

        public void PerformSelector(ObjCRuntime.Selector selector, NSObject withObject, double delay)
        {
            // The selector is matched by reflection to a public .NET method named like the
            // selector without its trailing colon (case-sensitive, Export attributes not
            // consulted), whereas iOS sends the Objective-C message.
            var method = GetType().GetMethod(selector.Name.TrimEnd(':'));
            MainLoop.PostDelayed(() => method?.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { withObject }), TimeSpan.FromSeconds(delay));
        }

        public virtual void AwakeFromNib()
        {
        }

        public virtual bool RespondsToSelector(ObjCRuntime.Selector sel)
        {
            return sel != null && (sel.FindMethod(this) != null || GetType().GetProperty(sel.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.IgnoreCase) != null);
        }

        public bool IsKindOfClass(ObjCRuntime.Class aClass)
        {
            return aClass?.Type != null && aClass.Type.IsInstanceOfType(this);
        }

        public virtual bool IsEqual(NSObject anObject)
        {
            return ReferenceEquals(this, anObject);
        }

        public bool Equals(NSObject other)
        {
            return IsEqual(other);
        }

        public override bool Equals(object obj)
        {
            return obj is NSObject other && IsEqual(other);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the flag is set, since there is no native reference to release as Xamarin.iOS does.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            IsDisposed = true;
        }
    }

    public interface INSCoding
    {
    }

    public interface INSCopying
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute()
        {
        }

        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, bool isWrapper)
        {
            Name = name;
            IsWrapper = isWrapper;
        }

        public string Name { get; set; }

        public bool IsWrapper { get; set; }

        public bool SkipRegistration { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Interface, AllowMultiple = true)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string selector)
        {
            Selector = selector;
        }

        public ExportAttribute(string selector, ObjCRuntime.ArgumentSemantic semantic)
        {
            Selector = selector;
            ArgumentSemantic = semantic;
        }

        public string Selector { get; set; }

        public ObjCRuntime.ArgumentSemantic ArgumentSemantic { get; set; }

        public bool IsVariadic { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : ExportAttribute
    {
        public ActionAttribute()
        {
        }

        public ActionAttribute(string selector)
            : base(selector)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OutletAttribute : ExportAttribute
    {
        public OutletAttribute()
        {
        }

        public OutletAttribute(string name)
            : base(name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConnectAttribute : ExportAttribute
    {
        public ConnectAttribute()
        {
        }

        public ConnectAttribute(string name)
            : base(name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;

        public bool Conditional;
    }
}
