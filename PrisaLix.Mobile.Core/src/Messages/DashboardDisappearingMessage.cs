/*
 * Carries three flags set at construction and two settable eligibility flags, which stay false
 * unless a sender sets them.
 */
using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// The dashboard went out of view: what the next screens may offer.
    /// </summary>
    public sealed class DashboardDisappearingMessage : MvxMessage
    {
        public DashboardDisappearingMessage(object sender, bool accountUpdateNickname, bool triggerSurvey, bool deviceRegistered) : base(sender)
        {
            AccountUpdateNickname = accountUpdateNickname;
            TriggerSurvey = triggerSurvey;
            DeviceRegistered = deviceRegistered;
        }

        public bool AccountUpdateNickname { get; }

        public bool TriggerSurvey { get; }

        public bool DeviceRegistered { get; }

        /// <summary>
        /// This and IsPaperlessEligible can change after the message is built, so subscribers see
        /// whatever was set before they read it.
        /// </summary>
        public bool IsDefermentEligible { get; set; }

        public bool IsPaperlessEligible { get; set; }
    }
}
