namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Reports whether the user left the notice screen.
    /// </summary>
    public sealed class WesterUnionNoticeResultParameter
    {
        bool wasExited;
        public WesterUnionNoticeResultParameter(bool wasExited) => WasExited = wasExited;

        /// <summary>
        /// Continue closes with OK clicked; the page flag asks the caller to pop its own screen.
        /// </summary>
        public WesterUnionNoticeResultParameter(bool okClicked, bool wasExited, bool popPage) : this(wasExited)
        {
            OkClicked = okClicked;
            PopPage = popPage;
        }

        public bool WasExited { get => wasExited; set => wasExited = value; }

        public bool OkClicked { get; }

        public bool PopPage { get; }
    }
}
