/*
 * Renders a payment history report as HTML text into the writer the base class holds, all in one
 * pass of Execute. A reversal found among the transactions, checked by the account service,
 * decides whether a past-due alert at the top and a key-dates section at the end are written.
 * Between them come the amount due summary, one row per history item, an optional legend, and a
 * transactions table. That table skips some groups, folds license plate changes into one row and
 * ends with totals. Model must be set before Generate runs, since Execute reads it throughout.
 */
using System.Linq;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.PrintTemplates
{
    /// <summary>
    /// The Payment History Print Template
    /// </summary>
    /// <seealso cref="PrisaLix.Mobile.Core.PrintTemplates.PaymentHistoryPrintTemplateBase" />
    public sealed class PaymentHistoryPrintTemplate : PaymentHistoryPrintTemplateBase
    {
        #region Fields

        /// <summary>
        /// Set only through the write-only Model property. Execute reads it and its Transactions,
        /// History and PaymentDues lists directly, so all of them must be non-null.
        /// </summary>
        private PaymentHistoryPdfPrintModel _model;

        #endregion

        #region Properties

        /// <summary>
        /// Sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public PaymentHistoryPdfPrintModel Model { set => _model = value; }

        #endregion

        #region Functions

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            // Looks in the first group typed "Reversals / Misc Credit" for the first detail that
            // is reversed, reverses nothing and has "pastduebalance" in its title, ignoring case.
            // When no such group or detail exists the result is null, and a null date goes on to
            // the delinquency check.
            var reversals = _model.Transactions.Items.FirstOrDefault(_ => _.TransactionType == "Reversals / Misc Credit")?.TransactionDetails?.FirstOrDefault(_ => _.IsReversed.Equals("1") && _.Reverses.Equals(string.Empty) && _.ItemTitle.ToLower().Contains("pastduebalance"));
            // The returned pair holds a flag as its first item and a day count as text as its
            // second. Both are tested together below.
            var daysInDelinquency = GalrotecServiceLocator.Locator.Resolve<IAccountService>().DaysInDelinquency(reversals?.ItemDate);
            int daysDelinquent = 0;
            // A count that does not parse leaves daysDelinquent at 0, which keeps out both the
            // alert and the key-dates section. A count of "12" gives 12 and, with the flag set,
            // lets both in.
            int.TryParse(daysInDelinquency.Item2, out daysDelinquent);

            // Opens the first section, which closes after the totals row. The key-dates section
            // follows in a second div under the same two conditions as this alert, so the alert
            // and that section appear together or not at all.
            WriteLiteral("<div tag=\"ab-1\">\n\t");
            Write(
                daysInDelinquency.Item1 && daysDelinquent >= 10
                    ? "<h3 class=\"delinquency-alert\">Your account is past due and in delinquency</h3>"
                    : string.Empty);
            WriteLiteral("\t<h1>Payment History</h1>\n\n\t<!--th>h4 for sections, th>h5 for titles in boxes, --K-->\n\t<table class=\"printtable-container\">\n\t\t<thead>\n\t\t\t<tr>\n\t\t\t\t<th>h2[Sub Title in Charcoal]--refactor 2 groups?</th>\n\t\t\t\t<th>\n\t\t\t\t\t<div>\n\t\t\t\t\t\t<h4>Report Date</h4>\n\t\t\t\t\t\t<p>");
            Write(_model.GeneratedFormattedDateString);
            WriteLiteral("</p>\n\t\t\t\t\t</div>\n\t\t\t\t</th>\n\t\t\t\t<th>\n\t\t\t\t\t<div>\n\t\t\t\t\t\t<h4>Account</h4>\n\t\t\t\t\t\t<p>");
            Write(_model.AccountTitle);
            WriteLiteral("</p>\n\t\t\t\t\t</div>\n\t\t\t\t</th>\n\t\t\t</tr>\n\t\t</thead>\n\t\t<tbody>\n\t\t\t<tr>\n\t\t\t\t<td class=\"label\">\n\t\t\t\t\t");
            // AmountDueData may be null. In that case each of these six cells is left empty,
            // because Write writes nothing for null.
            Write(_model.AmountDueData?.CurrentAmountDueTitle);
            WriteLiteral("\n\t\t\t\t</td>\n\t\t\t\t<td>\n\t\t\t\t\t");
            Write(_model.AmountDueData?.Summary);
            WriteLiteral("\n\t\t\t\t</td>\n\t\t\t\t<td></td>\n\t\t\t</tr>\n\t\t\t<tr>\n\t\t\t\t<td class=\"label\">\n\t\t\t\t\t");
            Write(_model.AmountDueData?.DueDateTitle);
            WriteLiteral("\n\t\t\t\t</td>\n\t\t\t\t<td>\n\t\t\t\t\t");
            Write(_model.AmountDueData?.DueDate);
            WriteLiteral("\n\t\t\t\t</td>\n\t\t\t\t<td></td>\n\t\t\t</tr>\n\t\t\t<tr>\n\t\t\t\t<td class=\"label\">\n\t\t\t\t\t");
            Write(_model.AmountDueData?.RemitToTitle);
            WriteLiteral("\n\t\t\t\t</td>\n\t\t\t\t<td>\n\t\t\t\t\t");
            Write(_model.AmountDueData?.RemitTo);
            WriteLiteral("\n\t\t\t\t</td>\n\t\t\t\t<td></td>\n\t\t\t</tr>\n\t\t</tbody>\n\t</table>\n\t\n\t<table class=\"printtable-container\">\n\t\t<colgroup>\n\t\t\t<col style=\"width: 25%\" />\n\t\t\t<col style=\"width: 25%\" />\n\t\t\t<col style=\"width: 25%\" />\n\t\t\t<col style=\"width: 25%\" />\n\t\t</colgroup>\n\t\t<thead>\n\t\t\t<tr>\n\t\t\t\t<th>\n\t\t\t\t\t<div style=\"text-align: center\" class=\"label\">\n\t\t\t\t\t\tMonth\n\t\t\t\t\t</div>\n\t\t\t\t</th>\n\t\t\t\t<th>\n\t\t\t\t\t<div style=\"text-align: center\" class=\"label\">\n\t\t\t\t\t\tPaid\n\t\t\t\t\t</div>\n\t\t\t\t</th>\n\t\t\t\t<th>\n\t\t\t\t\t<div style=\"text-align: center\" class=\"label\">\n\t\t\t\t\t\tOutstanding Balance\n\t\t\t\t\t</div>\n\t\t\t\t</th>\n\t\t\t\t<th>\n\t\t\t\t\t<div style=\"text-align: center\" class=\"label\">\n\t\t\t\t\t\tTotal Paid Interest\n\t\t\t\t\t</div>\n\t\t\t\t</th>\n\t\t\t</tr>\n\t\t</thead>\n\t\t<tbody>\n\t\t\t");
            // Writes one four-column row per history item, in list order: month, paid, outstanding
            // balance and paid interest.
            foreach (var historyItem in _model.History.Items)
            {
                WriteLiteral("\n\t\t\t\t<tr>\n\t\t\t\t\t<td>\n\t\t\t\t\t\t");
                Write(historyItem.ShortDateString);
                WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: center\">\n\t\t\t\t\t\t");
                Write(historyItem.PaidAsNumericDisplay);
                WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t");
                Write(historyItem.OutstandingBalanceDisplay);
                WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t");
                Write(historyItem.PaidInterestDisplay);
                WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t</tr>\n\t\t\t");
            }
            WriteLiteral("\n\t\t</tbody>\n\t</table>\n\t");
            // The legend explaining PAID and UPCOMING rows is written only when the model asks for
            // it.
            if (_model.IncludeLegend)
            {
                WriteLiteral(@"
	<aside>
		<hr>
		<p>
			For all PAID items, the left two columns show:
			<aside>
				* which period is being described, and
				<br />* what was paid for that period..
			</aside>
		</p>
		<p>
			For all UPCOMING items, the left two columns show when future payments are.due and what they'll likely be for. Actual amounts may differ.
		</p>
	</aside>
	");
            }
            WriteLiteral(@"	<hr>
	<table class=""printtable-container"">
		<colgroup>
			<col style=""width: 25%"" />
			<col style=""width: 25%"" />
			<col style=""width: 25%"" />
			<col style=""width: 25%"" />
		</colgroup>
		<thead>
			<tr>
				<th>
					<h1>Transactions</h1>
				</th>
				<th></th>
				<th></th>
				<th></th>
			</tr>
			<tr>
				<th style=""padding-top: 0"">
					<div style=""text-align: center"" class=""label"">
						Date
					</div>
				</th>
				<th style=""padding-top: 0"">
					<div style=""text-align: center"" class=""label"">
						Description
					</div>
				</th>
				<th style=""padding-top: 0"">
					<div style=""text-align: center"" class=""label"">
						Credit
					</div>
				</th>
				<th style=""padding-top: 0"">
					<div style=""text-align: center"" class=""label"">
						Debit
					</div>
				</th>
			</tr>
		</thead>
		<tbody>
			");
            // Each group can yield three kinds of rows: its own unreversed details, one license
            // plate reversal row, and rows from any group that follows it.
            foreach (var milestoneRow in _model.Transactions.Items)
            {
                // Matches details whose reason contains "redi" in any case and whose RediCode is
                // not empty. The query is lazy and runs only at Any below; it is null when the
                // group or its details are null.
                var rediCodes = milestoneRow?.TransactionDetails?.Where(_ => _.TransactionReason != string.Empty && _.TransactionReason.ToLower().Contains("redi"))
                    .Where(_ => ( _.RediCode != string.Empty));
                // A group is left out entirely when it is reversed, carries an earliest payment
                // date, is a milestone row, or has a detail matched just above.
                if (milestoneRow.IsReversed == "1" ||
                    !milestoneRow.EarliestPaymentDateString.Equals(string.Empty) ||
                    milestoneRow.IsMilestoneRow == "1" ||
                    rediCodes != null && rediCodes.Any())
                {
                    continue;
                }

                var itemRows = milestoneRow.TransactionDetails.Where(_ => _.IsReversed != "1");

                // Collects reversed details that reverse another entry and mention "licenseplate"
                // in their title. Only the first one is printed, under a fixed description.
                var checkDltleChanges =
                    milestoneRow.TransactionDetails.Where(_ => _.IsReversed == "1" && _.Reverses != "")
                        .Where(_ => _.ItemTitle.ToLower().Contains("licenseplate")).ToList();
                var secondCheckDltleChanges = milestoneRow.TransactionDetails.Where(_ => _.ItemDescription.ToLower().Contains("license"));

                // Ordinary rows are written when no detail mentions "license" or when two or more
                // do. Exactly one such detail suppresses them, leaving the license plate row below
                // to stand for the group.
                if (!secondCheckDltleChanges.Any() || secondCheckDltleChanges.Count() > 1)
                {
                    foreach (var itemRow in itemRows)
                    {
                        // Details without a transaction date string get no row.
                        if (!itemRow.TransactionDateString.Equals(string.Empty))
                        {
                            WriteLiteral("\t\t\t\t<tr>\n\t\t\t\t\t<td>\n\t\t\t\t\t\t");
                            Write(itemRow.TransactionDate.Date.ToStringMonthDayYear());
                            WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td>\n\t\t\t\t\t\t");
                            Write(itemRow.ItemDescription);
                            WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t");
                            Write(itemRow.CreditDisplay);
                            WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t");
                            Write(itemRow.DebitDisplay);
                            WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t</tr>\n\t\t\t");
                        }
                    }
                }

                if (checkDltleChanges != null && checkDltleChanges.Any())
                {
                    WriteLiteral("\t\t\t\t<tr>\n\t\t\t\t\t<td>\n\t\t\t\t\t\t");
                    // This row takes its date from the item date, not from the transaction date
                    // used for ordinary rows.
                    Write(checkDltleChanges.FirstOrDefault().ItemDate.Date.ToStringMonthDayYear());
                    WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td>\n\t\t\t\t\t\t");
                    WriteLiteral("Reversal for License Plate DLTLE");
                    WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t");
                    Write(checkDltleChanges.FirstOrDefault().CreditDisplay);
                    WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t");
                    Write(checkDltleChanges.FirstOrDefault().DebitDisplay);
                    WriteLiteral("\n\t\t\t\t\t</td>\n\t\t\t\t</tr>\n\t\t\t");
                }

                // Scans every group again for each kept group. Rows found here print with an empty
                // date cell, after the current group's own rows.
                foreach (var secondMilestoneRow in _model.Transactions.Items)
                {
                    // Picks item rows that follow a transaction and hold an inner row whose
                    // CreditHex equals the current group's, tying them to this group.
                    var secondItemRows = secondMilestoneRow.ItemRows?.Where(_ => _.FollowsTransaction && _.ItemRows.Any(o => o.CreditHex == milestoneRow.CreditHex));
                    if (secondItemRows == null || !secondItemRows.Any()) continue;

                    foreach (var secondItemRow in secondItemRows)
                    {
                        WriteLiteral("\t\t\t\t\t<tr>\n\t\t\t\t\t\t<td></td>\n\t\t\t\t\t\t<td>\n\t\t\t\t\t\t\t");
                        Write(secondItemRow.ItemDescription);
                        WriteLiteral("\n\t\t\t\t\t\t</td>\n\t\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t\t");
                        Write(secondItemRow.CreditDisplay);
                        WriteLiteral("\n\t\t\t\t\t\t</td>\n\t\t\t\t\t\t<td style=\"text-align: right\">\n\t\t\t\t\t\t\t");
                        Write(secondItemRow.DebitDisplay);
                        WriteLiteral("\n\t\t\t\t\t\t</td>\n\t\t\t\t\t</tr>\n\t\t\t\t");
                    }
                }
            }
            WriteLiteral("\n\t\t\t");
            // Writes a blank spacer row, then the model's totals. The totals are printed as given,
            // not summed from the rows above.
            WriteLiteral(@"			<tr>
				<td style=""height: 20px"">
					&nbsp;
				</td>
				<td></td>
				<td></td>
				<td></td>
			</tr>
			<tr>
				<td class=""label"">
					<b>
						Total
					</b>
				</td>
				<td></td>
				<td>
					<div style=""text-align: right"" class=""label"">
						<b>
							");
            Write(_model.TotalCredits);
            WriteLiteral("\n\t\t\t\t\t\t</b>\n\t\t\t\t\t</div>\n\t\t\t\t</td>\n\t\t\t\t<td>\n\t\t\t\t\t<div style=\"text-align: right\" class=\"label\">\n\t\t\t\t\t\t<b>\n\t\t\t\t\t\t\t");
            Write(_model.TotalDebits);
            WriteLiteral("\n\t\t\t\t\t\t</b>\n\t\t\t\t\t</div>\n\t\t\t\t</td>\n\t\t\t</tr>\n\t\t</tbody>\n\t</table>\n</div>");
            // Uses the same test as the alert at the top of the report.
            if (
                daysInDelinquency.Item1 && daysDelinquent >= 10)
            {
                WriteLiteral(@"<hr class=""delinquency-line"">
<div tag=""ab-2"" class=""delinquency-section"">
	<table class=""printtable-container"">
		<colgroup>
			<col style=""width: 60%"" />
			<col style=""width: 30%"" />
		</colgroup>
		<thead>
			<tr>
				<th>
					<h1>Key Dates</h1>
				</th>
				<th></th>
			</tr>
			<tr>
				<th style=""padding-top: 0"">
					<div class=""label"">
						Description
					</div>
				</th>
				<th style=""padding-top: 0"">
					<div style=""text-align: center"" class=""label"">
						Date
					</div>
				</th>
			</tr>
		</thead>
		<tbody>
			<tr>
				<td>
					When was the first failure to pay?
				</td>
				<td style=""text-align: center"">
					");
                // Shows the due date of the first payment due typed "Principal"; the cell is empty
                // when there is none.
                Write(_model.PaymentDues.Items
    .FirstOrDefault(_ => _.DueType == "Principal")?.DateDue.Date
                                    .ToStringMonthDayYear());
                WriteLiteral(@"				</td>
			</tr>
			<tr>
				<td>
					Most recent payment before delinquency
				</td>
				<td style=""text-align: center"">
					");
                // Finds the history item whose earliest date falls on the same day as the
                // delinquency date and shows its short date. With no match, or no delinquency
                // date, the cell stays empty.
                Write(
                    _model.History.Items.FirstOrDefault(_ => _.Earliest.Date
                    .Equals(_model.IsDelinquentDate?.Date))!=null ?
                    _model.History.Items.FirstOrDefault(_ => _.Earliest.Date
                    .Equals(_model.IsDelinquentDate?.Date)).ShortDate.ToStringMonthDayYear(): string.Empty);
                WriteLiteral(@"				</td>
			</tr>
			<tr>
				<td>
					Account reaches 35 days delinquent
				</td>
				<td style=""text-align: center"">
					");
                // Uses the same match as the row above, then adds 35 days to the delinquency date.
                // For example, day 1 of a 31-day month gives day 5 of the next.
                Write(
                    _model.History.Items.FirstOrDefault(_ => _.Earliest.Date
    .Equals(_model.IsDelinquentDate?.Date))!=null ?
        _model.IsDelinquentDate.Value.AddDays(35).Date
            .ToStringMonthDayYear(): string.Empty);
                WriteLiteral("\n\t\t\t\t</td>\n\t\t\t<tr>\n\t\t\t\t<td>\n\t\t\t\t\tEnd date of highlighted transactions\n\t\t\t\t</td>\n\t\t\t\t<td style=\"text-align: center\">\n\t\t\t\t\t");
                // Printed as the model gives it, with no match required.
                Write(_model.IsDelinquentUpToDate.ToStringMonthDayYear());
                WriteLiteral("\n\t\t\t\t</td>\n\t\t\t</tr>\n\t\t\t</tr>\n\t\t</tbody>\n\t</table>\n</div>");
            }
            WriteLiteral("\n\n");
        }
        #endregion
    }
}
