/*
 * A process-list header row: its text and accessibility id are both handed to the base cell item.
 */
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.Models
{
    public class ProcessListHeader : ProcessListCellItem
    {
        public ProcessListHeader(string info, string accessibilityId)
            : base(info, accessibilityId)
        {
        }
    }
}
