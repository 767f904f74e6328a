namespace PrisaLix.Mobile.Models.Wrappers
{
    /// <summary>
    /// One row of a process list as its cells bind it: the text, its style, a step number and,
    /// for the information blocks, the cash form, mail and car details.
    /// </summary>
    public class ProcessListWrapper
    {
        public string DCLAInfoText { get; set; }

        public object Style { get; set; }

        public int StepNumber { get; set; }

        public ProcessListCashForm CashForm { get; set; }

        public ProcessListMailInformation MailInformation { get; set; }

        public ProcessListCarInformation CarInformation { get; set; }
    }

    public class ProcessListCashForm
    {
        public ProcessListAccountInformation AccountInformation { get; set; }
    }

    public class ProcessListAccountInformation
    {
        public string AccountNumber { get; set; }

        public string AccountHolders { get; set; }

        public decimal? Balance { get; set; }

        public ProcessListLender SelectedLender { get; set; }

        public ProcessListVehicle SelectedVehicle { get; set; }
    }

    public class ProcessListLender
    {
        public string Value { get; set; }
    }

    public class ProcessListVehicle
    {
        public string DisplayName { get; set; }
    }

    public class ProcessListMailInformation
    {
        public string AccountNumber { get; set; }

        public string AccountHolder { get; set; }

        public decimal? CurrentDue { get; set; }

        public decimal? TotalDue { get; set; }

        public string DueDate { get; set; }
    }

    public class ProcessListCarInformation
    {
        public string CurrentVehicle { get; set; }

        public string CurrentAgreement { get; set; }
    }
}
