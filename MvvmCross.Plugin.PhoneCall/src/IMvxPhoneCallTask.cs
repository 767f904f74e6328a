/*
 * Declares the contract for starting a phone call to a number.
 */
namespace MvvmCross.Plugin.PhoneCall {
    public interface IMvxPhoneCallTask {
        void MakePhoneCall(string name, string number);
    }
}
