/*
 * A process list of steps, with or without a header and header accessibility id, built directly on
 * the base list.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class StepsList : ProcessList
    {
        public StepsList(string header, string headerAccessibilityId, params ProcessListCellItem[] steps) :
            base(header, headerAccessibilityId, steps)
        {
        }

        public StepsList(params ProcessListCellItem[] steps) :
            base(steps)
        {
        }
    }
}
