/*
 * Shows one transaction from an account's history. Prepare takes the transaction and its account
 * from the navigation parameter and raises change notifications for the derived amounts and flags,
 * which are computed on each read from the stored entry. Several amounts fall back from one field
 * to another, and the total is chosen by transaction type.
 */
using PrisaLix.Mobile.Core.Resources;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Navigation;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
	public sealed class TransactionHistoryDetailViewModel : BaseViewModel<TransactionHistoryAndAccount>
	{
		private Account _account;
		private TransactionHistory _transactionHistory;

		public Account Account
		{
			get => _account;
			private set => SetProperty(ref _account, value);
		}

		/// <summary>
		/// Run with a detail row's Id when the row is tapped; nothing assigns it yet.
		/// </summary>
		public IMvxCommand<string> ValueViewDialogCommand { get; private set; }

		public TransactionHistory SelectedHistoryEntry
		{
			get => _transactionHistory;
			private set => SetProperty(ref _transactionHistory, value);
		}

		public string FormattedTransactionAmount
		{
			get
			{
				// Without a monthly payment amount the plain formatted amount is shown; otherwise
				// the T values are joined with commas and followed by FormattedTXN.
				if (_transactionHistory.AmountMonthlyPayment == null)
					return _transactionHistory.FormattedAmount;
				return $"{string.Join(", ", _transactionHistory.T)} {_transactionHistory.FormattedTXN}";
			}
		}

		public bool ShowCheckNumber => !string.IsNullOrWhiteSpace(_transactionHistory.CheckNumber);

		public bool ShowCheckDivider => _transactionHistory.TransactionHistoryType != TransactionType.NonPaymentOut;

		/// <summary>
		/// The left value wins when it isn't null, e.g. AmountMonthlyPayment null and AmoInt 12.50
		/// give 12.50; the next two properties follow the same rule.
		/// </summary>
		public decimal InterestOrMonthlyPayment => _transactionHistory.AmountMonthlyPayment ?? _transactionHistory.AmoInt;

		public decimal PrincipalPaid => _transactionHistory.UnAppliedPrincipal ?? _transactionHistory.AmoPrinc;

		public decimal LateFees => _transactionHistory.OverdueFees ?? _transactionHistory.UnAppliedOtherCharges;

		public string FormattedTotalTransactionAmount
		{
			get
			{
				switch (_transactionHistory.TransactionHistoryType)
				{
					case TransactionType.PaymentIn:
						return _transactionHistory.FormattedAmount;
					case TransactionType.NonPayment:
						return _transactionHistory.TotalDueMonthlyPayment?.ToString("C2");
					case TransactionType.NonCashAdjustment:
					case TransactionType.CashActivity:
						return _transactionHistory.AmoTrxn?.ToString("C2");
					default:
						// Receipt totals are used only when at least one TotLd is set; Sum skips
						// nulls, so totals 10 and null give 10, written with plain ToString rather
						// than currency format.
						if (_transactionHistory.Receipt != null && _transactionHistory.Receipt.Any() && _transactionHistory.Receipt.Any(c => c.TotLd != null))
							return _transactionHistory.Receipt.Select(c => c.TotLd).Sum().ToString();
						// The remaining fallbacks are tried in order, and the first one with a
						// value is formatted as currency.
						if (_transactionHistory.TransactionAmount != null)
							return _transactionHistory.TransactionAmount.Value.ToString("C2");
						if (_transactionHistory.RemainingPrincipal != null)
							return _transactionHistory.RemainingPrincipal.Value.ToString("C2");
						if (_transactionHistory.AmoPrinc != null)
							return _transactionHistory.AmoPrinc.ToString("C2");
						// With none of the fallback fields set, the total shows two dashes.
						return "--";
				}
			}
		}

		public override void Prepare(TransactionHistoryAndAccount parameter)
		{
			var transactionType = parameter.TransactionHistory.TransactionHistoryType;
			// Account and entry are stored before the notifications below, so every getter they
			// trigger reads the new entry.
			Account = parameter.Account;
			SelectedHistoryEntry = parameter.TransactionHistory;
			RaisePropertyChanged("InterestOrMonthlyPayment");
			RaisePropertyChanged("PrincipalPaid");
			RaisePropertyChanged("LateFees");
			RaisePropertyChanged(() => ShowCheckNumber);
			RaisePropertyChanged(() => ShowCheckDivider);
			RaisePropertyChanged(() => FormattedTransactionAmount);
			RaisePropertyChanged(() => FormattedTotalTransactionAmount);
		}

		protected override string TitleLocalizationResource => nameof(TransactionHistoryResources.Transaction);

		public override void SendAnalytics()
		{
		}
	}
}
