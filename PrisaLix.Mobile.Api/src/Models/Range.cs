/*
 * Holds a start position and a length, set by the constructor or by write-only setters;
 * EndPosition is a separate public field the constructor leaves at zero.
 */
using System;

namespace PrisaLix.Mobile.Api.Models
{
    public sealed class Range
    {
        private int startPosition;

        private int length;

        public int EndPosition;

        /// <summary>
        /// Stores the given value as the length.
        /// </summary>
        public int Length { set => length = value; }

        public int Start { set => startPosition = value; }

        public Range(int start, int len)
        {
            startPosition = start;
            // Goes through the Length setter, which writes the same private field.
            Length = len;
        }
    }
}
