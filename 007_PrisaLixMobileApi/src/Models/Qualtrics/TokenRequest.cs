namespace PrisaLix.Mobile.Api.Models.Qualtrics
{
    public sealed class TokenRequest
    {
        /// <summary>
        /// No JsonProperty attributes here, so the lower-case property names are the field names
        /// used as written.
        /// </summary>
        public string grant_type
        {
            private get; set;
        }

        public string scope
        {
            private get; set;
        }

        public string client_id
        {
            private get; set;
        }

        public string client_secret
        {
            private get; set;
        }
    }
}
