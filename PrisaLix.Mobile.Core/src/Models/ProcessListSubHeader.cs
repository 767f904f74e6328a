/*
 * A process-list sub-header row holding either plain text, or info prefixed by the format and the
 * space text and passed with a bullet id.
 */
using PrisaLix.Mobile.Resources.Messages;

namespace PrisaLix.Mobile.Core.Models
{
    public class ProcessListSubHeader : ProcessListCellItem
    {
        public ProcessListSubHeader(string info) : base(info)
        {
        }

        public ProcessListSubHeader(string info, string format, int bulletId) :
            base($"{format}{Miscellaneous.SpaceText}{info}", bulletId)
        {
        }
    }
}
