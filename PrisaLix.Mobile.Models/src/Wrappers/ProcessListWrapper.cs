namespace PrisaLix.Mobile.Models.Wrappers
{
    /// <summary>
    /// One row of a process list as its cells bind it: the text, its style and a step number.
    /// </summary>
    public class ProcessListWrapper
    {
        public string DCLAInfoText { get; set; }

        public object Style { get; set; }

        public int StepNumber { get; set; }
    }
}
