namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The rewards call-to-action texts for the signed-in member (Markdown allowed).
    /// </summary>
    public sealed class ZalvaVexUserLoginResponse
    {
        public string AheadDescriptionEvaluated { get; set; }

        public string EvaluatedCtaVanityLabel { get; set; }

        public string VanityDescriptionEvaluated { get; set; }
    }
}
