namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Reports whether the user left the notice screen.
    /// </summary>
    public sealed class WesterUnionNoticeResultParameter
    {
        bool wasExited;
        public WesterUnionNoticeResultParameter(bool wasExited) => WasExited = wasExited;

        public bool WasExited { get => wasExited; set => wasExited = value; }
    }
}
