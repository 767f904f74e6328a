/*
 * Tags a code element with a text resource key. It has no AttributeUsage, so the defaults apply:
 * any target, one use per element, inherited.
 */
namespace PrisaLix.Mobile.Core.Attributes
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class TextResourceKeyAttribute : Attribute
    {
        /// <summary>
        /// Stored as given, with no check for null or empty keys.
        /// </summary>
        private string entryKey;

        public string EntryKey
        {
            get => entryKey;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                entryKey = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextResourceKeyAttribute(string entryKey)
        {
            EntryKey = entryKey;
        }
    }
}
