// Stand-in for the iOS SDK (Xamarin.iOS ObjCRuntime), headless: classes and selectors name
// managed types and methods; a selector is sent by finding the method exported under it.
using System;
using System.Linq;
using System.Reflection;
using Foundation;

namespace ObjCRuntime
{
    public interface INativeObject
    {
        IntPtr Handle { get; }
    }

    public enum ArgumentSemantic
    {
        None = -1,
        Assign = 0,
        Copy = 1,
        Retain = 2,
        Strong = 2,
        UnsafeUnretained = 0,
        Weak = 3,
    }

    /// <summary>
    /// Names registered as selectors or classes get a handle each, the same for the same name.
    /// </summary>
    internal static class Handles
    {
        static readonly System.Collections.Generic.Dictionary<string, IntPtr> _handles = new System.Collections.Generic.Dictionary<string, IntPtr>();

        public static IntPtr For(string kind, string name)
        {
            lock (_handles)
            {
                var key = kind + ":" + name;
                if (!_handles.TryGetValue(key, out var handle))
                {
                    _handles[key] = handle = new IntPtr(0x1000 + _handles.Count);
                }
                return handle;
            }
        }
    }

    public class Class : INativeObject
    {
        public static IntPtr GetHandle(string name)
        {
            // Any name gets a nonzero handle here, even one that no type is registered under. In
            // Xamarin.iOS, Class.GetHandle gives IntPtr.Zero for a class the Objective-C runtime
            // does not know.
            return Handles.For("class", name);
        }

        public Class(Type type)
        {
            Type = type;
            Name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? type.Name;
        }

        public Class(string name)
        {
            Name = name;
            // An unknown name leaves Type null here and does not throw. Xamarin.iOS throws
            // ArgumentException when it is asked for a class the runtime does not have.
            Type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => SafeTypes(a))
                .FirstOrDefault(t => (t.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? t.Name) == name);
        }

        public Type Type { get; }

        public string Name { get; }

        public IntPtr Handle => Handles.For("class", Name);

        static Type[] SafeTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }
    }

    public class Selector : INativeObject
    {
        public static IntPtr GetHandle(string name)
        {
            return Handles.For("selector", name);
        }

        public Selector(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IntPtr Handle => Handles.For("selector", Name);

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The instance method of the target exported under this selector, or named as the
        /// selector's first part.
        /// </summary>
        internal MethodInfo FindMethod(object target)
        {
            if (target == null)
            {
                return null;
            }
            var methods = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return methods.FirstOrDefault(m => m.GetCustomAttributes<ExportAttribute>(true).Any(e => e.Selector == Name))
                ?? methods.FirstOrDefault(m => string.Equals(m.Name, Name.Split(':')[0], StringComparison.OrdinalIgnoreCase));
        }

        internal bool Send(object target, object argument)
        {
            var method = FindMethod(target);
            if (method == null)
            {
                return false;
            }
            method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            return true;
        }
    }

    public static class Runtime
    {
        public static T GetNSObject<T>(IntPtr handle) where T : NSObject
        {
            return NSObject.GetNSObject<T>(handle);
        }

        public static NSObject GetNSObject(IntPtr handle)
        {
            return NSObject.GetNSObject<NSObject>(handle);
        }
    }
}
