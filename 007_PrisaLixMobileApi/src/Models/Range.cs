using System;

namespace PrisaLix.Mobile.Api.Models
{
    /// <summary>
    /// Start and Length are write-only; only EndPosition can be read.
    /// </summary>
    public sealed class Range
    {
        private int startPosition;

        private int length;

        public int EndPosition;

        /// <summary>
        /// The given value is ignored; length becomes EndPosition minus start. Set from the
        /// constructor, EndPosition is still 0, so Range(3, 5) stores -3.
        /// </summary>
        public int Length { set => length = EndPosition - startPosition; }

        public int Start { set => startPosition = value; }

        public Range(int start, int len)
        {
            startPosition = start;
            Length = len;
        }
    }
}
