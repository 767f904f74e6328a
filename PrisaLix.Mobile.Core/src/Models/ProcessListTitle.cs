/*
 * A process-list title row made from text, with an optional accessibility id passed to the base
 * cell item.
 */
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class ProcessListTitle : ProcessListCellItem
    {
        public ProcessListTitle(string info) : base(info)
        {
        }

        public ProcessListTitle(string info, string accessibilityId) : base(info, accessibilityId)
        {
        }
    }
}
