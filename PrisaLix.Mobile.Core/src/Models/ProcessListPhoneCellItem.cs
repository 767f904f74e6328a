/*
 * The phone info block in a process list: the car and account-number text a phone row shows, each
 * paired with a fixed accessibility id that the constructor takes from ElementIDs.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Resources;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class ProcessListPhoneCellItem
    {
        private string _car;

        private string _accountNumber;

        public string Car
        {
            get => _car;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _car = value;
            }
        }

        public string AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accountNumber = value;
            }
        }

        public string CarAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string AccountNumberAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListPhoneCellItem()
        {
            // The ids are get-only and fixed at construction, while the text values can be set at
            // any time.
            CarAccessibilityId = ElementIDs.PhoneInfoBlockPhoneCarCell;
            AccountNumberAccessibilityId = ElementIDs.PhoneInfoBlockPhoneAccountNumberCell;
        }
    }
}
