/*
 * Data for printing the payment history as a PDF: the account, grouped transaction, monthly and
 * due rows, totals and delinquency dates, all filled by callers through public fields. On top of
 * the base model it adds a folder name derived from the localized payment-history title.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Resources;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class PaymentHistoryPdfPrintModel : PdfPrintModel
    {
        public sealed override string ParentFolderName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The localized title is made filename-safe and lowercased, so the folder name
                // changes with the app language.
                return PdfPrintModelLocalizedConstants.PaymentHistoryTitle.Localize().ToSafeFilename().ToLower();
            }
        }

        public Account Account;
        public ListGroupItem<PaymentHistoryTransactionRow> Transactions;
        public ListGroupItem<PaymentHistoryMonthRow> History;
        public ListGroupItem<PaymentDue> PaymentDues;
        public AmountDueData AmountDueData;
        public bool IncludeLegend;
        public string TotalCredits;
        public string TotalDebits;
        public DateTime? IsDelinquentDate;
        public DateTime IsDelinquentUpToDate;

        /// <summary>
        /// The day the report is made, and the account it is for as the account menus name it.
        /// </summary>
        public string GeneratedFormattedDateString = DateTime.Today.ToStringMonthDayYear();
        /// <summary>
        /// Null when Account has not been assigned.
        /// </summary>
        public string AccountTitle => Account?.AccountSelectText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymentHistoryPdfPrintModel()
        {

        }
    }
}
