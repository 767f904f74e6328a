/*
 * One statement row: an identifier and a statement date set at construction, plus an accessibility
 * id. All three stay settable afterwards.
 */
using System;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class StatementCellItem
    {
        private string _identifier;
        private DateTimeOffset _statementDate;
        private string _accessibilityId;

        public string Identifier { get => _identifier; set => this._identifier = value; }
        public DateTimeOffset StatementDate { get => _statementDate; set => this._statementDate = value; }
        public string AccessibilityId { get => _accessibilityId; set => this._accessibilityId = value; }

        /// <summary>
        /// AccessibilityId is not set here and stays null until assigned. The identifier is stored
        /// without checks.
        /// </summary>
        public StatementCellItem(string identifier, DateTimeOffset statementDate)
        {
            _identifier = identifier;
            _statementDate = statementDate;
        }
    }
}
