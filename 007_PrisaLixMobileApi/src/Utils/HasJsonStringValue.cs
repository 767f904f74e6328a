using System;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    /// <summary>
    /// Marker for enums whose members map to JSON strings through JsonStringValue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class HasJsonStringValue : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HasJsonStringValue() { }
    }

    /// <summary>
    /// Member-level mapping to a JSON string; IgnoreError is settable alongside the value.
    /// </summary>
    public sealed class JsonStringValue : Attribute
    {
        private string _value;
        private bool _ignoreError;
        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _value = value;
        }

        public bool IgnoreError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ignoreError = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStringValue(string value) { }

        /// <summary>
        /// This overload takes the IgnoreError flag directly in the attribute arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStringValue(string value, bool ignoreError) { }
    }
}
