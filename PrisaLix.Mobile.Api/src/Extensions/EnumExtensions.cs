/*
 * Maps a serialized name to a value of enum T by finding the first JsonStringValue entry for T's
 * members whose Name equals the text case-sensitively, then parsing its ParentName; no match
 * yields default(T).
 */
using System;
using System.Linq;
using PrisaLix.Mobile.Api.Utils;

namespace PrisaLix.Mobile.Api.Extensions
{
    public static class EnumExtensions
    {
        public static T GetValueFromSerializedMemberName<T>(this Enum e, string value)
        {
            var t = typeof(T);
            return JsonStringValue.GetTypeNames(t.GetMembers()).Where(valueCustomAttribute => valueCustomAttribute.Name.Equals(value)).Select(
                 valueCustomAttribute => (T)Enum.Parse(t, valueCustomAttribute.ParentName))
                 .FirstOrDefault();
        }
    }
}
