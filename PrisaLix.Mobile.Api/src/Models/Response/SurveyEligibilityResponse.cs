/*
 * Tells the app whether to offer a survey and gives the delay before the invitation as a plain
 * integer.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class SurveyEligibilityResponse
    {
        private int _surveyInviteDelayTime;
        private bool _displaySurvey;

        [JsonProperty("surveyInviteDelayTime")]
        public int SurveyInviteDelayTime
        {
            get => _surveyInviteDelayTime;
            set => _surveyInviteDelayTime = value;
        }

        [JsonProperty("displaySurvey")]
        public bool DisplaySurvey
        {
            get => _displaySurvey;
            set => _displaySurvey = value;
        }
    }
}
