/*
 * Holds one brand's four Qualtrics form identifiers as read from JSON. Each setter turns null into
 * an empty string.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Models.AppSettings.Qualtrics.FormId
{
    public sealed class FormIdSet : IFormIdSet
    {
        [JsonProperty("AlwaysOn")]
        public string AlwaysOn
        {
            get => _alwaysOn;
            set => _alwaysOn = value ?? string.Empty;
        }

        [JsonProperty("AppReview")]
        public string AppReview
        {
            get => _appReview;
            set => _appReview = value ?? string.Empty;
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get => _projectId;
            set => _projectId = value ?? string.Empty;
        }

        [JsonProperty("Voc")]
        public string Voc
        {
            get => _voc;
            set => _voc = value ?? string.Empty;
        }

        /// <summary>
        /// With no initializers, a property whose key is missing from the JSON is never set and
        /// reads as null, not empty.
        /// </summary>
        private string _alwaysOn;
        private string _appReview;
        private string _projectId;
        private string _voc;
    }
}
