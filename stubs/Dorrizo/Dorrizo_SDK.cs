// Stand-in for the Dorrizo SDK (native, bound by part 001; not served here): the one member the
// app's code names.
using System;

namespace Dorrizo
{
    public class Dorrizo_SDK
    {
        /// <summary>A fresh random request identifier.</summary>
        public string GenerateRandomRequestStr() => Guid.NewGuid().ToString("N");
    }
}
