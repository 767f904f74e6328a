using System;

namespace PrisaLix.Mobile.Api.Extensions
{
    public static class EnumFromStringExtensions
    {
        /// <summary>
        /// The enum member with the text's name (case ignored); the default member when none has it.
        /// </summary>
        public static T EnumFromString<T>(this string value) where T : struct, Enum =>
            Enum.TryParse(value, true, out T result) ? result : default;
    }
}
