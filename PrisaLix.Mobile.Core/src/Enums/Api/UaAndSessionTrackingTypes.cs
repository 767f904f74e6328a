namespace PrisaLix.Mobile.Core.Enums.Api
{
    /// <summary>
    /// The session and user-action tracking types of a payment screen, kept together.
    /// </summary>
    public sealed class UaAndSessionTrackingTypes
    {
        public UaAndSessionTrackingTypes(SessionTrackingType sessionTrackingType, UaTrackingType uaTrackingType)
        {
            SessionTrackingType = sessionTrackingType;
            UaTrackingType = uaTrackingType;
        }

        public SessionTrackingType SessionTrackingType { get; }

        public UaTrackingType UaTrackingType { get; }
    }
}
