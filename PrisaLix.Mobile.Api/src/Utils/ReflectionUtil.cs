/*
 * Reflection helper whose ShallowCopy copies public property values from one object onto another
 * of the same type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    public static class ReflectionUtil
    {
        private static readonly Dictionary<string, IEnumerable<System.Attribute>> CustomAttributesMappingCache = new Dictionary<string, IEnumerable<System.Attribute>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddToCache<T>(string key, ref IEnumerable<T> attributes)
            where T : System.Attribute
        {
            var mapping = attributes.Select(a => a).ToList();
            CustomAttributesMappingCache.Add(key, mapping);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShallowCopy<T>(T original, T copy)
            where T : new()
        {
            // Only properties with no custom attributes at all are copied. Reference values are
            // assigned rather than cloned, so both objects then share them. Every copied property
            // needs both a getter and a setter, or GetValue or SetValue throws.
            typeof(T).GetProperties().Where(p => p.CustomAttributes.Select(a => a).Count() == 0 && !p.CustomAttributes.Any(a => a.AttributeType == typeof(System.Runtime.Serialization.IgnoreDataMemberAttribute))).ToList().ForEach(p => p.SetValue(copy, p.GetValue(original, null)));
        }
    }
}
