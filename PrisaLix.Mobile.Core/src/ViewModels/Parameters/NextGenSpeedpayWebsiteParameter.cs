/*
 * Points the web view at the local debit HTML asset and carries the debit details and account
 * state it needs.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class NextGenSpeedpayWebsiteParameter : WebViewParameter
    {
        NextGenDebitDetails debitDetails;

        public NextGenDebitDetails DebitDetails
        { get => debitDetails; set => debitDetails = value; }

        /// <summary>
        /// The constructor doesn't set this, so it keeps the enum default unless a caller assigns
        /// it.
        /// </summary>
        public AccountState AccountState { get; set; }

        public NextGenSpeedpayWebsiteParameter(string title, NextGenDebitDetails details) : base(
            title, 
            LocalAssetType.DebitNextGenHtml)
        {
            Title = title;
            DebitDetails = details;
        }
    }
}
