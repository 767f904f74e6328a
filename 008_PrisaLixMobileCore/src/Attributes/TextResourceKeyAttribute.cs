namespace PrisaLix.Mobile.Core.Attributes
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class TextResourceKeyAttribute : Attribute
    {
        private string entryKey;

        public string EntryKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextResourceKeyAttribute(string entryKey)
        {
        }
    }
}
