namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The survey forms the session may show.
    /// </summary>
    public sealed class SurveyConfigurationData
    {
        public string AlwaysOnFormId { get; set; }

        public string VocFormId { get; set; }

        public string AppRatingFormId { get; set; }
    }
}
