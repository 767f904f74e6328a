/*
 * Attributes that let an enum be written as chosen text. HasJsonStringValue marks the enum type,
 * and JsonStringValue on each member gives that member's text and says whether unknown text may be
 * ignored. GetTypeNames pairs each marked member's text with its name, which
 * StringValueJsonConverter uses to map text back to a member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    /// <summary>
    /// Only enums may carry it; it holds no data, and only its presence is checked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class HasJsonStringValue : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HasJsonStringValue() { }
    }

    /// <summary>
    /// Has no AttributeUsage, so the compiler accepts it on any target, but the converter looks for
    /// it only on enum members.
    /// </summary>
    public sealed class JsonStringValue : Attribute
    {
        private string _value;
        private bool _ignoreError;
        public string Value
        {
            get => _value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _value = value;
        }

        public bool IgnoreError
        {
            get => _ignoreError;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ignoreError = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStringValue(string value) => Value = value;

        /// <summary>
        /// The one-argument constructor leaves IgnoreError false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStringValue(string value, bool ignoreError)
        {
            Value = value;
            IgnoreError = ignoreError;
        }

        /// <summary>
        /// For each member that has a JsonStringValue: its text (Name) and the member's own name
        /// (ParentName).
        /// </summary>
        public static IEnumerable<(string Name, string ParentName)> GetTypeNames(MemberInfo[] members) =>
            members
                .Select(member => (Attribute: member.GetCustomAttribute<JsonStringValue>(), Member: member))
                .Where(pair => pair.Attribute != null)
                .Select(pair => (pair.Attribute.Value, pair.Member.Name));
    }
}
