/*
 * Holds the values shown in one mail row of a process list: account, account holder, past-due,
 * current-due and total amounts, and the due date. Each value is paired with its header text and a
 * fixed accessibility id. Every member is a plain get/set with no change notification, and the
 * amounts and date are kept unformatted for the view to render.
 */
using System;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using Microsoft.AppCenter.Crashes;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class ProcessListMailCellItem
    {
        private string _account;
        private string _accountHeader;
        private string _accountHolder;
        private string _accountHolderHeader;
        private decimal? _currentDue;
        private string _currentDueHeader;
        private DateTimeOffset? _dateDue;
        private string _dateDueHeader;
        private decimal? _pastDue;
        private string _pastDueHeader;
        private decimal? _totalDue;
        private string _totalDueHeader;
        /// <summary>
        /// The show flags for current and past due are set by the caller and are not derived from
        /// the amounts, so a null PastDue can still be shown.
        /// </summary>
        private bool _showCurrentDue;
        private bool _showPastDue;
        /// <summary>
        /// Headers hold label text, and the values beside them stay null until assigned, since no
        /// constructor sets them.
        /// </summary>
        public string AccountHeader { get => _accountHeader; set => _accountHeader = value; }
        public string Account { get => _account; set => _account = value; }
        public string AccountHolderHeader { get => _accountHolderHeader; set => _accountHolderHeader = value; }
        public string AccountHolder { get => _accountHolder; set => _accountHolder = value; }
        public string PastDueHeader { get => _pastDueHeader; set => _pastDueHeader = value; }
        public decimal? PastDue { get => _pastDue; set => _pastDue = value; }
        public string CurrentDueHeader { get => _currentDueHeader; set => _currentDueHeader = value; }
        public decimal? CurrentDue { get => _currentDue; set => _currentDue = value; }
        public string TotalDueHeader { get => _totalDueHeader; set => _totalDueHeader = value; }
        /// <summary>
        /// TotalDue is stored on its own and is not computed from PastDue and CurrentDue, so
        /// nothing here checks that it equals their sum.
        /// </summary>
        public decimal? TotalDue { get => _totalDue; set => _totalDue = value; }
        public string DateDueHeader { get => _dateDueHeader; set => _dateDueHeader = value; }
        public DateTimeOffset? DateDue { get => _dateDue; set => _dateDue = value; }
        /// <summary>
        /// Unlike the two flags above, this one follows the data: it is true exactly when a due
        /// date has been set.
        /// </summary>
        public bool ShowDateDue => _dateDue.HasValue;
        public bool ShowPastDue { get => _showPastDue; set => _showPastDue = value; }
        public bool ShowCurrentDue { get => _showCurrentDue; set => _showCurrentDue = value; }
        /// <summary>
        /// These ids come from constants and are the same for every instance, so two rows on one
        /// screen share the same ids.
        /// </summary>
        public string AccountHeaderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.AccountHeader;
        public string AccountAccessibilityId => ProcessListMailCellItemConstants.Accessibility.Account;
        public string AccountHolderHeaderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.AccountHolderHeader;
        public string AccountHolderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.AccountHolder;
        public string PastDueHeaderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.PastDueHeader;
        public string PastDueAccessibilityId => ProcessListMailCellItemConstants.Accessibility.PastDue;
        public string CurrentDueHeaderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.CurrentDueHeader;
        public string CurrentDueAccessibilityId => ProcessListMailCellItemConstants.Accessibility.CurrentDue;
        public string TotalDueHeaderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.TotalDueHeader;
        public string TotalDueAccessibilityId => ProcessListMailCellItemConstants.Accessibility.TotalDue;
        public string DateDueHeaderAccessibilityId => ProcessListMailCellItemConstants.Accessibility.DateDueHeader;
        public string DateDueAccessibilityId => ProcessListMailCellItemConstants.Accessibility.DateDue;
    }
}
