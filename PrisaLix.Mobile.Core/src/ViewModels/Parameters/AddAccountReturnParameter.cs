/*
 * Result handed back after adding an account: the account number, whether paperless enrollment
 * happened, and whether linking was cancelled. All three can be set freely and start as null or
 * false.
 */
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class AddAccountReturnParameter
    {
        private string _accountNumber;
        private bool _didEnrollInPaperless;
        private bool _cancelLinkAccount;
        public string AccountNumber { get => _accountNumber; set => _accountNumber = value; }
        public bool DidEnrollInPaperless { get => _didEnrollInPaperless; set => _didEnrollInPaperless = value; }
        public bool CancelLinkAccount { get => _cancelLinkAccount; set => _cancelLinkAccount = value; }
    }
}
