namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Survey switches kept in the settings.
    /// </summary>
    public sealed class SurveySettings
    {
        public bool TriggerPostLoginSurvey { get; set; }
    }
}
