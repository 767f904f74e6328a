/*
 * Carries a refund into refund processing, together with the funding account details: token,
 * account, subtype, expiry, single-use value, nickname, status, reason and an SSO key. The
 * constructor sets only the refund. The other values start null and can be written only from this
 * assembly, so outside code can read them but not change them.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class ProcessRefundParameter
    {
        public ProcessRefundParameter(Refund refund) => Refund = refund;

        private string status;

        private string tokenId;

        private string fundingAccount;

        private string singleUse;

        /// <summary>
        /// Expiry and single-use are held as plain strings, so nothing here parses or checks them.
        /// </summary>
        private string expiryDate;

        private string fundingAccountSubType;

        private string ssoKey;

        private string reason;

        private string nickname;
        /// <summary>
        /// The private setter means only this class can replace the refund after construction.
        /// </summary>
        public Refund Refund { get; private set; }

        public string Status
        {
            get => status;
            internal set => status = value;
        }

        public string TokenId
        {
            get => tokenId;
            internal set => tokenId = value;
        }

        public string FundingAccount
        {
            get => fundingAccount;
            internal set => fundingAccount = value;
        }

        public string SingleUse
        {
            get => singleUse;
            internal set => singleUse = value;
        }

        public string ExpiryDate
        {
            get => expiryDate;
            internal set => expiryDate = value;
        }

        public string FundingAccountSubType
        {
            get => fundingAccountSubType;
            internal set => fundingAccountSubType = value;
        }

        public string SsoKey
        {
            get => ssoKey;
            internal set => ssoKey = value;
        }

        public string Reason
        {
            get => reason;
            internal set => reason = value;
        }

        public string Nickname
        {
            get => nickname;
            internal set => nickname = value;
        }
    }
}
