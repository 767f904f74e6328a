/*
 * Result returned when leaving the other-phone screen: whether the step succeeded and the phone
 * number entered. Both values are set by the constructor and can still be changed afterwards.
 */
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="AddOtherPhoneResultParameter"/> should be used when navigating back from:
    /// 1. <see cref="AddOtherPhoneViewModel"/>
    /// </summary>
    public sealed class AddOtherPhoneResultParameter
    {
        private bool _success;
        private string _otherPhone;
        public bool Success { get => _success; set => _success = value; }
        public string OtherPhone { get => _otherPhone; set => _otherPhone = value; }

        public AddOtherPhoneResultParameter(bool success, string otherPhone)
        {
            this.Success = success;
            this.OtherPhone = otherPhone;
        }
    }
}
