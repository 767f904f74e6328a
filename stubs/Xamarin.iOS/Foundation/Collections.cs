// Stand-in for the iOS SDK (Xamarin.iOS Foundation), headless: dictionaries, arrays and sets
// kept as .NET collections of NSObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Foundation
{
    public class NSDictionary : NSObject, IDictionary<NSObject, NSObject>, INSCopying, INSCoding
    {
        protected readonly Dictionary<NSObject, NSObject> _items = new Dictionary<NSObject, NSObject>();

        public NSDictionary()
        {
        }

        public NSDictionary(NSObject key, NSObject value)
        {
            _items[key] = value;
        }

        public NSDictionary(object key, object value, params object[] keysAndValues)
        {
            _items[FromObject(key)] = FromObject(value);
            for (var i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                _items[FromObject(keysAndValues[i])] = FromObject(keysAndValues[i + 1]);
            }
        }

        public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys)
        {
            var dictionary = new NSDictionary();
            // Lengths are not compared: surplus objects are ignored and too few throw
            // IndexOutOfRangeException. Xamarin.iOS throws ArgumentException when the two arrays
            // differ in length.
            for (var i = 0; i < keys.Length; i++)
            {
                dictionary._items[FromObject(keys[i])] = FromObject(objects[i]);
            }
            return dictionary;
        }

        public static NSDictionary FromObjectAndKey(NSObject obj, NSObject key)
        {
            return new NSDictionary(key, obj);
        }

        /// <summary>
        /// Writes succeed here even on an immutable NSDictionary, and IsReadOnly below is false. In
        /// Xamarin.iOS, NSDictionary refuses changes with NotSupportedException, and only
        /// NSMutableDictionary accepts them.
        /// </summary>
        public virtual NSObject this[NSObject key]
        {
            get => key != null && _items.TryGetValue(key, out var value) ? value : null;
            set => _items[key] = value;
        }

        public NSObject this[string key]
        {
            get => this[(NSObject)new NSString(key)];
            set => this[(NSObject)new NSString(key)] = value;
        }

        public NSObject[] Keys => _items.Keys.ToArray();

        public NSObject[] Values => _items.Values.ToArray();

        ICollection<NSObject> IDictionary<NSObject, NSObject>.Keys => _items.Keys;

        ICollection<NSObject> IDictionary<NSObject, NSObject>.Values => _items.Values;

        public nuint Count => (nuint)_items.Count;

        int ICollection<KeyValuePair<NSObject, NSObject>>.Count => _items.Count;

        public bool IsReadOnly => false;

        public bool ContainsKey(NSObject key)
        {
            return key != null && _items.ContainsKey(key);
        }

        public bool TryGetValue(NSObject key, out NSObject value)
        {
            return _items.TryGetValue(key, out value);
        }

        public NSObject ObjectForKey(NSObject key)
        {
            return this[key];
        }

        public void Add(NSObject key, NSObject value)
        {
            _items.Add(key, value);
        }

        public bool Remove(NSObject key)
        {
            return _items.Remove(key);
        }

        public void Add(KeyValuePair<NSObject, NSObject> item)
        {
            _items.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public bool Contains(KeyValuePair<NSObject, NSObject> item)
        {
            return ((ICollection<KeyValuePair<NSObject, NSObject>>)_items).Contains(item);
        }

        public void CopyTo(KeyValuePair<NSObject, NSObject>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<NSObject, NSObject>>)_items).CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<NSObject, NSObject> item)
        {
            return ((ICollection<KeyValuePair<NSObject, NSObject>>)_items).Remove(item);
        }

        public IEnumerator<KeyValuePair<NSObject, NSObject>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The result is one line of "key = value" pairs joined by commas, not Foundation's
        /// multi-line description with a semicolon after each pair.
        /// </summary>
        public override string ToString()
        {
            return "{" + string.Join(", ", _items.Select(i => $"{i.Key} = {i.Value}")) + "}";
        }
    }

    public class NSMutableDictionary : NSDictionary
    {
        public NSMutableDictionary()
        {
        }

        public NSMutableDictionary(NSDictionary other)
        {
            foreach (var item in other)
            {
                _items[item.Key] = item.Value;
            }
        }

        public void SetValueForKey(NSObject value, NSObject key)
        {
            _items[key] = value;
        }

        public void RemoveObjectForKey(NSObject key)
        {
            _items.Remove(key);
        }

        public void LowlevelSetObject(NSObject obj, IntPtr key)
        {
            _items[new NSString(NSString.FromHandle(key))] = obj;
        }
    }

    public class NSDictionary<TKey, TValue> : NSDictionary
        where TKey : class
        where TValue : class
    {
        public NSDictionary()
        {
        }

        public static NSDictionary<TKey, TValue> FromObjectsAndKeys(TValue[] objects, TKey[] keys)
        {
            var dictionary = new NSDictionary<TKey, TValue>();
            for (var i = 0; i < keys.Length; i++)
            {
                dictionary._items[FromObject(keys[i])] = FromObject(objects[i]);
            }
            return dictionary;
        }

        public TValue this[TKey key]
        {
            get => base[FromObject(key)] as TValue;
            set => base[FromObject(key)] = FromObject(value);
        }
    }

    public class NSMutableDictionary<TKey, TValue> : NSDictionary<TKey, TValue>
        where TKey : class
        where TValue : class
    {
    }

    public class NSArray : NSObject, IEnumerable<NSObject>, INSCopying, INSCoding
    {
        protected readonly List<NSObject> _items = new List<NSObject>();

        public NSArray()
        {
        }

        public nuint Count => (nuint)_items.Count;

        public static NSArray FromNSObjects(params NSObject[] items)
        {
            var array = new NSArray();
            array._items.AddRange(items);
            return array;
        }

        public static NSArray FromObjects(params object[] items)
        {
            var array = new NSArray();
            array._items.AddRange(items.Select(FromObject));
            return array;
        }

        public static NSArray FromStrings(params string[] items)
        {
            return FromObjects(items);
        }

        public static T[] FromArray<T>(NSArray weakArray) where T : NSObject
        {
            return weakArray == null ? new T[0] : weakArray._items.OfType<T>().ToArray();
        }

        public T GetItem<T>(nuint index) where T : NSObject
        {
            return _items[(int)index] as T;
        }

        public IEnumerator<NSObject> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NSArray<TValue> : NSArray where TValue : class
    {
        public static NSArray<TValue> FromNSObjects(params TValue[] items)
        {
            var array = new NSArray<TValue>();
            array._items.AddRange(items.Select(FromObject));
            return array;
        }

        public TValue this[nuint index] => _items[(int)index] as TValue;
    }

    public class NSSet : NSObject, IEnumerable<NSObject>, INSCopying, INSCoding
    {
        protected readonly List<NSObject> _items = new List<NSObject>();

        public NSSet()
        {
        }

        public NSSet(params NSObject[] objs)
        {
            foreach (var obj in objs)
            {
                if (!_items.Contains(obj))
                {
                    _items.Add(obj);
                }
            }
        }

        public NSSet(params string[] strings)
            : this(strings.Select(s => (NSObject)new NSString(s)).ToArray())
        {
        }

        public nuint Count => (nuint)_items.Count;

        public NSObject AnyObject => _items.FirstOrDefault();

        public bool Contains(NSObject obj)
        {
            return _items.Contains(obj);
        }

        public T[] ToArray<T>() where T : class
        {
            return _items.OfType<T>().ToArray();
        }

        public IEnumerator<NSObject> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NSSet<TKey> : NSSet where TKey : class
    {
        public NSSet()
        {
        }

        public NSSet(params TKey[] objs)
            : base(objs.Select(FromObject).ToArray())
        {
        }
    }

    public class NSOrderedSet : NSObject, IEnumerable<NSObject>, INSCopying, INSCoding
    {
        readonly List<NSObject> _items = new List<NSObject>();

        public NSOrderedSet()
        {
        }

        public NSOrderedSet(params NSObject[] objs)
        {
            _items.AddRange(objs.Distinct());
        }

        public nint Count => _items.Count;

        public NSObject this[nint idx] => _items[(int)idx];

        public IEnumerator<NSObject> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
