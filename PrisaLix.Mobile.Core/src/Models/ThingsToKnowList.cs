/*
 * A process list of things to know. Both constructors pass an empty accessibility id, and the
 * second also passes an empty header.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class ThingsToKnowList : ProcessList
    {
        public ThingsToKnowList(string header, params ProcessListCellItem[] thingsToKnow) :
            base(header, string.Empty, thingsToKnow)
        {
        }

        public ThingsToKnowList(params ProcessListCellItem[] thingsToKnow) :
            base(string.Empty, string.Empty, thingsToKnow)
        {
        }
    }
}
