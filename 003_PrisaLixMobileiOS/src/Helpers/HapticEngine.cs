using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Taps and buzzes that answer the user's touches. The device here has no motor, so the
    /// last response is only remembered.
    /// </summary>
    public sealed class HapticEngine : IHapticEngine
    {
        public HapticResponse? LastResponse { get; private set; }

        public void Response(HapticResponse response)
        {
            LastResponse = response;
        }

        public void Generate()
        {
            LastResponse = HapticResponse.ButtonTap;
        }

        public void Selection()
        {
            LastResponse = HapticResponse.Toggle;
        }

        public void SetNotification(HapticNotificationType type)
        {
            LastResponse = HapticResponse.SuccessNotification;
        }
    }
}
